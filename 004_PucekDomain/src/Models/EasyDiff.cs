/*
 * Implements an easy computer level: lenient card keeping, random plays when following suit or
 * trumping, and simple hand-shape rules for accepting or naming trump. Its keep table gives Aces
 * and Kings 100 percent, falling to 30 percent for Nines. Values below Nine are not listed, so
 * they are swapped whenever a next card exists.
 */
using CommonLibrary;
using Pucek.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Pucek.Domain.Models
{
    public class EasyDiff : ADifficulty
    {
        public EasyDiff(IRandomNumber random)
            : base(random, new Dictionary<byte, int>
                { { Card.Ace, 100 /* 100% */},
                  { Card.King, 100 /* 100% */},
                  { Card.Queen, 90 /* 90% */},
                  { Card.Jack, 80 /* 80% */},
                  { Card.Ten, 70 /* 70% */},
                  { Card.Nine, 30 /* 30% */}})
        { }

        public override string Name()
        {
            return Texts.Easy;
        }

        protected override Card PlayFirstCard(IList<Card> cards, ECardSuit trump, IList<Card> playedCards)
        {
            // Leads the last card of the sorted hand.
            return cards.Last();
        }

        protected override Card PlaySuitCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
        {
            return GetRandomCard(cards);
        }

        protected override Card PlayTrumpCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
        {
            return GetRandomCard(cards);
        }

        protected override bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, IDictionary<ECardSuit, int> suitCounts)
        {
            // Accepts with any Ace, at least two trump cards, or a trump Jack or higher.
            if (cards.Count(c => c.Value == Card.Ace) > 0) return true;
            if (suitCounts.TryGetValue(trumpSuit, out int count) && count >= 2) return true;
            if (cards.Where(c => c.Suit == trumpSuit && c.Value >= Card.Jack).Any()) return true;
            return false;
        }
        protected override ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, IDictionary<ECardSuit, int> suitCounts)
        {
            var lastCard = cards[^1];

            // With four suits, the last card's suit is named if the player already folded or that
            // card is King or higher.
            if (suitCounts.Keys.Count == 4)
            {
                if (foldedCards) return lastCard.Suit;
                if (lastCard.Value >= Card.King) return lastCard.Suit;
            }

            if (suitCounts.Keys.Count == 3)
            {
                // Three suits here means exactly one suit holds two cards; Single throws if none
                // or several do.
                var possibleTrump = suitCounts.Where(s => s.Value == 2).Single().Key;

                if (foldedCards) return possibleTrump;
                if (cards.Where(c => c.Suit == possibleTrump && c.Value >= Card.Jack).Any()) return possibleTrump;
                // An Ace outside the pair also makes the paired suit acceptable.
                if (cards.Where(c => c.Suit != possibleTrump && c.Value == Card.Ace).Any()) return possibleTrump;
            }

            if (suitCounts.Keys.Count == 2)
            {
                var suit = suitCounts.Keys.First();

                // Only a two-two split is handled, because a three-card suit was already chosen by
                // the base ChooseTrump.
                if (suitCounts[suit] == 2)
                {
                    suit = GetSuitFrom2Suits(suitCounts.Keys.ToArray(), cards);

                    if (foldedCards) return suit;
                    if (cards.Where(c => c.Suit == suit && c.Value >= Card.Jack).Any()) return suit;
                }
            }

            // Any signals that no trump is named.
            return ECardSuit.Any;
        }

        private Card GetRandomCard(IList<Card> cards)
        {
            if (cards.Count == 1) return cards.First();

            // Splits 1 to 100 into equal bands by integer division; with 3 cards the step is 33,
            // so rolls 1–33, 34–66 and 67–99 pick each card in turn, and 100 falls through to the
            // last card.
            var probability = 100 / cards.Count;
            var randNum = random.Generate(1, 100);

            for (int i = 0; i < cards.Count; i++)
                if (randNum <= (i + 1) * probability) return cards[i];

            return cards.Last();
        }
    }
}
