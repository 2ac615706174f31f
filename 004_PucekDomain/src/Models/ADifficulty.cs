/*
 * Holds the card-play logic shared by computer difficulty levels. Each public entry point checks
 * and sorts the hand, settles the forced cases itself, and passes the remaining choice to an
 * abstract hook that a subclass supplies. PlayCard routes to PlayFirstCard, PlaySuitCard or
 * PlayTrumpCard depending on the board, while AcceptTrump and ChooseTrump compute suit counts
 * before calling their hooks. PickCard uses the injected random source and a table keyed by card
 * value to decide whether to keep a drawn card or swap it for the next one in the deck.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pucek.Domain.Models
{
    public abstract class ADifficulty : IDifficulty
    {
        protected readonly IRandomNumber random;

        /// <summary>
        /// Maps a card value to the percent chance of keeping that card in PickCard; a value
        /// missing from the table is never kept when a next card exists.
        /// </summary>
        private readonly IDictionary<byte, int> decisionTree;

        public abstract string Name();
        protected abstract bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, IDictionary<ECardSuit, int> suitCounts);
        protected abstract ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, IDictionary<ECardSuit, int> suitCounts);

        protected abstract Card PlayFirstCard(IList<Card> cards, ECardSuit trump, IList<Card> playedCards);
        protected abstract Card PlaySuitCard(IList<Card> cards, IList<Card> board, ECardSuit trump);
        protected abstract Card PlayTrumpCard(IList<Card> cards, IList<Card> board, ECardSuit trump);

        protected ADifficulty(IRandomNumber random, IDictionary<byte, int> decisionTree)
        {
            this.random = random ?? throw new ArgumentNullException(nameof(random));
            this.decisionTree = decisionTree ?? throw new ArgumentNullException(nameof(decisionTree));
        }

        public Card PlayCard(IList<Card> cards, IList<Card> board, ECardSuit trump, IList<Card> playedCards)
        {
            if (cards == null) throw new ArgumentNullException(nameof(cards));
            if (board == null) throw new ArgumentNullException(nameof(board));
            if (playedCards == null) throw new ArgumentNullException(nameof(playedCards));
            if (cards.Count < 1) throw new InvalidOperationException("Have no card left to play.");
            // A lone card needs no decision, so it is returned before any sorting or hook call.
            if (cards.Count == 1) return cards.First();

            // Subclass hooks index into the hand (for example taking its last card), so they
            // receive it in CardHelper.SortCards order.
            cards = CardHelper.SortCards(cards);

            if (board.Count < 1) return PlayFirstCard(cards, trump, playedCards);

            var firstCardsSuit = board.First().Suit;

            // Follow suit: if the hand holds the suit of the first card on the board, only those
            // cards are offered to PlaySuitCard.
            var cardsForFirstSuit = cards.Where(c => c.Suit == firstCardsSuit);
            if (cardsForFirstSuit.Any()) return PlaySuitCard(cardsForFirstSuit.ToList(), board, trump);

            // Without the led suit, trump must be played if held, and only trump cards are passed
            // on.
            var cardsForTrump = cards.Where(c => c.Suit == trump);
            if (cardsForTrump.Any()) return PlayTrumpCard(cardsForTrump.ToList(), board, trump);

            // With neither the led suit nor trump, any card is allowed, and the first in sorted
            // order is played without a hook.
            return cards.FirstOrDefault();
        }

        public bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, bool foldedCards)
        {
            if (cards == null) throw new ArgumentNullException(nameof(cards));
            // A player who has already folded must accept, so no evaluation is done.
            if (foldedCards) return true;

            cards = CardHelper.SortCards(cards);
            var suitsCount = CardHelper.GetSuitCounts(cards);

            return AcceptTrump(cards, trumpSuit, suitsCount);
        }

        public ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, ILogger log)
        {
            cards = CardHelper.SortCards(cards);
            var suitsCount = CardHelper.GetSuitCounts(cards);

            // Three cards of one suit settle the choice before the subclass is asked; for example,
            // three hearts give Hearths.
            var maxSuits = suitsCount.Where(s => s.Value == 3); // 3 cards for one suit
            if (maxSuits.Any()) return maxSuits.Select(kvp => kvp.Key).First();
            // A hand of a single suit also settles it.
            if (suitsCount.Keys.Count == 1) return suitsCount.Keys.First();

            var trump = ChooseTrump(cards, foldedCards, suitsCount);

            // ECardSuit.Any means no trump is named; after a previous fold this is logged as an
            // error with the hand and the suit counts.
            if (foldedCards && trump == ECardSuit.Any) log.Error("Computer will fold second time. Cards:" + CardHelper.CardsToString(cards) + ", Counts:" + SuitCountsToString(suitsCount));
   
            return trump;
        }

        public virtual Card PickCard(ICardDeck deck, int index)
        {
            if (deck == null) throw new ArgumentNullException(nameof(deck));

            var card = deck.Pick(index);
            // When nothing follows the chosen position there is no card to swap to, so the pick is
            // final.
            if (!deck.HasNextCard(index)) return card;

            var rand = random.Generate(1, 100);
            // The card is kept when the roll does not exceed the table percentage; for a Jack at
            // 80, a roll of 80 keeps it and a roll of 81 swaps it.
            if (decisionTree.TryGetValue(card.Value, out int percentage) && !(rand > percentage))
                return card;

            // Otherwise the card goes back at its index and the card after it is taken, with no
            // second roll.
            deck.ReturnToDeck(card, index);
            return deck.Pick(++index);
        }

        /// <summary>
        /// Picks a trump from four cards split two and two between the two given suits.
        /// </summary>
        protected ECardSuit GetSuitFrom2Suits(ECardSuit[] suitsArr, IList<Card> cards)
        {
            if (suitsArr == null) throw new ArgumentNullException(nameof(suitsArr));
            if (cards == null) throw new ArgumentNullException(nameof(cards));
            if (suitsArr.Length != 2) throw new ArgumentException("suitsArr does not contain only 2 suits");
            if (cards.Count!=4) throw new ArgumentException("cards does not contain only 4 cards");

            var firstSuit = CardHelper.SortCards(cards.Where(c => c.Suit == suitsArr[0]).ToList());
            var secondSuit = CardHelper.SortCards(cards.Where(c => c.Suit == suitsArr[1]).ToList());

            if (firstSuit.Count != secondSuit.Count || firstSuit.Count != 2) throw new InvalidOperationException("Cards does not have only 2 suits and 2 cards each suit. Cards:" + CardHelper.CardsToString(cards));

            // Compares index 1 of each sorted pair first, then index 0 on a tie, and full ties go
            // to the first suit; e.g. pairs [10,14] and [13,14]: index 1 ties at 14, 10 < 13, so
            // the second suit wins.
            if (firstSuit[1].Value < secondSuit[1].Value) return secondSuit[1].Suit;
            else if (firstSuit[1].Value == secondSuit[1].Value)
                return firstSuit[0].Value < secondSuit[0].Value ? secondSuit[0].Suit : firstSuit[0].Suit; // ambiguous situation ( eg.: aa - kk ) 
            return firstSuit[1].Suit;
        }

        /// <summary>
        /// Renders counts as "Suit;count" pairs separated by spaces for the log message.
        /// </summary>
        private string SuitCountsToString(IDictionary<ECardSuit, int> suitCounts)
        {
            return string.Join(" ", suitCounts.Select(s => $"{s.Key};{s.Value}"));
        }
    }
}
