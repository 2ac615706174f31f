/*
 * Holds a player's hand, role, point groups and memory of seen cards, and leaves card choices to
 * an IDifficulty that can be replaced at any time. TakeCard marks ownership as cards arrive.
 * DrawCard passes the hand, plus every remembered card and every card on the board, to the
 * difficulty and removes the card it returns. Reset clears per-round state and promotes FutureRole
 * to Role, so FutureRole must be set before Reset to take effect in the next round.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pucek.Domain.Models
{ 
    public abstract class APlayer
    {
        /// <summary>
        /// Cards added through RememberCards; together with the board they form the playedCards
        /// list given to the difficulty.
        /// </summary>
        protected readonly IList<Card> drawnCards;

        public IList<Card> Cards { get; private set; }
        public ERole Role { get; set; }
        public ERole FutureRole { get; set; }

        /// <summary>
        /// Each inner list is one group of cards credited to this player.
        /// </summary>
        public IList<IList<Card>> Points { get; private set; }

        public string Name { get; private set; }
        public IDifficulty Difficulty { get; private set; }

        public bool HasFoldedCards { get; set; }

        protected APlayer(string name, IDifficulty difficulty)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException("Could not be null, whitespace or empty", nameof(name));

            SetDifficulty(difficulty);

            drawnCards = new List<Card>();
            Points = new List<IList<Card>>();
            Cards = new List<Card>();
            Role = FutureRole = ERole.Undefined;
            Name = name;
        }

        public abstract void TakeOutCard(ICardDeck deck);

        public virtual void Reset()
        {
            Cards.Clear();
            Points.Clear();
            drawnCards.Clear();
            HasFoldedCards = false;
            // The queued FutureRole takes effect now, and the queue is cleared to Undefined.
            Role = FutureRole;
            FutureRole = ERole.Undefined;
        }

        public void TakeCard(Card card)
        {
            if (card == null) throw new ArgumentNullException(nameof(card));

            // Setting Owner lets code holding only a card find its player.
            card.Owner = this;
            Cards.Add(card);
        }

        public Card CardForCaesar(ECardSuit trump)
        {
            // With an empty hand, First throws because there is no candidate.
            var card = CardsForCaesar(trump).First();
            Cards.Remove(card);
            return card;
        }

        public Card CardForPucek(Card card, ECardSuit trump, ILogger logger)
        {
            // The incoming card joins the hand before the choice, so it may itself be the card
            // handed back.
            TakeCard(card);
            var cards = CardHelper.SortCards(Cards);

            // Gives up the first non-trump card in sorted order.
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].Suit != trump)
                {
                    Cards.Remove(cards[i]);
                    return cards[i];
                }
            }

            // Only reached when every card is trump; the first sorted card is given up and the
            // case is logged if a logger exists.
            var removedCard = cards[0];
            Cards.Remove(removedCard);

            logger?.Error($"Could not find card to return to Pucek. Cards:{CardHelper.CardsToString(cards)}, Trump: {trump}");

            return removedCard;
        }

        public virtual void ChangeDifficulty(IDifficulty difficulty)
        {
            SetDifficulty(difficulty);
        }

        public virtual Card DrawCard(IList<Card> board, ECardSuit trump)
        {
            if (board == null) throw new ArgumentNullException(nameof(board));

            // A null result from the difficulty leaves the hand unchanged.
            var card = Difficulty.PlayCard(Cards, board, trump, drawnCards.Concat(board).ToList());
            if (card != null) Cards.Remove(card);
            return card;
        }

        public void RememberCards(IList<Card> cards)
        {
            if (cards == null) throw new ArgumentNullException(nameof(cards));

            foreach (var card in cards) drawnCards.Add(card);
        }

        public bool CanDrawThis(Card card, IList<Card> board, ECardSuit trump)
        {
            if (card == null) throw new ArgumentNullException(nameof(card));
            if (board == null) throw new ArgumentNullException(nameof(board));

            // An empty board means this card leads, so any card is allowed.
            if (!board.Any()) return true;

            var firstSuit = board.First().Suit;
            var playerOwnedSuitCounts = CardHelper.GetSuitCounts(Cards);

            // The led suit must be followed if held, otherwise trump if held, otherwise any card;
            // e.g. hearts led, with no hearts but a trump spade in hand, only spades pass.
            if (playerOwnedSuitCounts.ContainsKey(firstSuit)) return card.Suit == firstSuit;
            if (playerOwnedSuitCounts.ContainsKey(trump)) return card.Suit == trump;
            return true;
        }

        public override string ToString()
        {
            return Name + " (" + UIHelper.RoleToString(Role) + ")";
        }

        /// <summary>
        /// Uses CardHelper.GetHighestCard for the trump and, if it yields nothing, falls back to
        /// every card of the highest value.
        /// </summary>
        protected IEnumerable<Card> CardsForCaesar(ECardSuit trump)
        {
            var highestCards = CardHelper.GetHighestCard(Cards, trump);
            return highestCards.Any()
                ? highestCards
                : Cards.Where(c => c.Value == Cards.Max(e => e.Value));
        }

        private void SetDifficulty(IDifficulty difficulty)
        {
            Difficulty = difficulty ?? throw new ArgumentNullException(nameof(difficulty));
        }
    }
}
