/*
 * A medium-level computer strategy built on ADifficulty with weaker jack and ten weights. It leads
 * the best card of its least common non-trump suit. It answers by beating the board where it can,
 * and otherwise gives its first card. It accepts a trump on any ace or a modest trump holding. It
 * chooses a trump with looser thresholds than the hard level.
 */
using System.Collections.Generic;
using System.Linq;
using Pucek.Resources;

namespace Pucek.Domain.Models
{
	public class MediumDiff : ADifficulty
	{
		/// <summary>
		/// The jack and the ten get lower weights here than at the hard level.
		/// </summary>
		public MediumDiff(IRandomNumber random) : base(random, new Dictionary<byte, int>
		{
			{ Card.Ace, 100 },
			{ Card.King, 100 },
			{ Card.Queen, 100 },
			{ Card.Jack, 90 },
			{ Card.Ten, 75 }
		})
		{
		}

		/// <inheritdoc />
		public override string Name() => Texts.Medium;

		/// <inheritdoc />
		protected override Card PlayFirstCard(IList<Card> cards, ECardSuit trump, IList<Card> playedCards)
		{
			var highestCards = cards.Where(c => c.Suit != trump).ToList();
			if (highestCards.Any())
			{
				var suitCounts = CardHelper.GetSuitCounts(highestCards);
				// Among the tied least common suits, the highest card with the largest value is
				// led. A hand made only of trumps falls through to its last card.
				var minSuit = suitCounts.Where(s => s.Key != trump && s.Value == suitCounts.Values.Min())
					.Select(s => s.Key);

				Card minCard = null;
				foreach (var suit in minSuit)
				{
					var highestCard = CardHelper.GetHighestCard(highestCards, suit).First();
					if (minCard == null || minCard.Value < highestCard.Value)
						minCard = highestCard;
				}

				return minCard;
			}

			return cards.Last();
		}

		/// <inheritdoc />
		protected override Card PlaySuitCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
		{
			var isTrump = board.Where(c => c.Suit == trump).Any();
			// With no trump on the board, it plays the first card in hand order that beats the
			// highest card of the led suit. Otherwise it plays the first card.
			if (!isTrump)
			{
				var maxCard = CardHelper.GetHighestCard(board, board.First().Suit).FirstOrDefault();
				foreach (var card in cards)
				{
					if (card.Value > maxCard.Value)
						return card;
				}
			}

			return cards.First();
		}

		/// <inheritdoc />
		protected override Card PlayTrumpCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
		{
			var maxBoardCard = CardHelper.GetHighestCard(board, trump).FirstOrDefault();
			var maxCard = CardHelper.GetHighestCard(cards, trump).FirstOrDefault();

			// Its own highest trump is played only when a trump is on the board and this trump
			// beats it. Otherwise, the first card in hand is played.
			return maxBoardCard != null && maxCard.Value > maxBoardCard.Value
				? maxCard
				: cards.First();
		}

		protected override bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, IDictionary<ECardSuit, int> suitCounts)
		{
			var aces = cards.Count(c => c.Value == Card.Ace);
			// Any single ace is enough. Without one, it needs three trumps, or two trumps with a
			// jack or better.
			if (aces > 0)
				return true;

			if (suitCounts.TryGetValue(trumpSuit, out var trumpCount) && trumpCount >= 3)
				return true;
			if (trumpCount == 2 && cards.Where(c => c.Suit == trumpSuit && c.Value >= Card.Jack).Any())
				return true;

			return false;
		}

		/// <inheritdoc />
		protected override ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, IDictionary<ECardSuit, int> suitCounts)
		{
			var lastCard = cards.Last();
			// Four suits: the last card's suit is taken when folded or when that card is an ace.
			if (suitCounts.Keys.Count == 4)
			{
				if (foldedCards)
					return lastCard.Suit;

				if (lastCard.Value == Card.Ace)
					return lastCard.Suit;
			}

			if (suitCounts.Keys.Count == 3)
			{
				// The doubled suit is chosen when folded, when it holds a queen or better, or when
				// an ace sits outside it.
				var possibleTrump = suitCounts.Where(s => s.Value == 2).Single().Key;
				if (foldedCards)
					return possibleTrump;
				if (cards.Where(c => c.Suit == possibleTrump && c.Value >= Card.Queen).Any())
					return possibleTrump;
				if (cards.Where(c => c.Suit != possibleTrump && c.Value == Card.Ace).Any())
					return possibleTrump;
			}

			if (suitCounts.Keys.Count == 2)
			{
				var suit = suitCounts.Keys.First();
				// Only a two-and-two split continues. It is then decided by GetSuitFrom2Suits and
				// a queen-or-better check.
				if (suitCounts[suit] == 2)
				{
					suit = GetSuitFrom2Suits(suitCounts.Keys.ToArray(), cards);
					if (foldedCards)
						return suit;
					if (cards.Where(c => c.Suit == suit && c.Value >= Card.Queen).Any())
						return suit;
				}
			}

			return ECardSuit.Any;
		}
	}
}
