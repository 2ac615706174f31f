/*
 * A hard-level computer strategy that plugs into ADifficulty's hooks: it picks a lead card,
 * answers a led suit or a led trump, decides whether to accept an offered trump and chooses one.
 * The constructor hands the base a random source and per-rank weights. Leading first looks at the
 * played cards for suits where its own top card matches the helper's top entry. Failing that, it
 * works from the suit spreads of its non-trump cards. Accepting and choosing a trump demand more
 * aces or higher trumps than the medium level does.
 */
using System.Collections.Generic;
using System.Linq;
using Pucek.Resources;

namespace Pucek.Domain.Models
{
	public class HardDiff : ADifficulty
	{
		/// <summary>
		/// The table passed to the base maps cards from the ace down to the ten to weights; here only
		/// the ten gets a low weight.
		/// </summary>
		public HardDiff(IRandomNumber random) : base(random, new Dictionary<byte, int>
		{
			{ Card.Ace, 100 },
			{ Card.King, 100 },
			{ Card.Queen, 100 },
			{ Card.Jack, 100 },
			{ Card.Ten, 10 }
		})
		{
		}

		public override string Name() => Texts.Hard;

		protected override Card PlayFirstCard(IList<Card> cards, ECardSuit trump, IList<Card> playedCards)
		{
			var highestCardsOfSuit = CardHelper.GetHighestCardOfAllSuits(playedCards);
			var highestCards = new List<Card>();
			// Candidates are own top cards that equal the helper's top entry for a suit built from
			// the played cards; a suit where the hand lacks that card adds nothing.
			foreach (var suit in highestCardsOfSuit.Keys)
			{
				var highestCard = CardHelper.GetHighestCard(cards, suit).FirstOrDefault();
				if (highestCardsOfSuit[suit].Equals(highestCard))
					highestCards.Add(highestCard);
			}

			if (highestCards.Any())
			{
				// Counts cover the hand plus the played cards. The strict comparison keeps the
				// first candidate on a tie, so among candidates the suit with the fewest such
				// cards wins.
				var suitCounts = CardHelper.GetSuitCounts(cards.Concat(playedCards).ToList());
				var minSuitCounts = 1000;
				Card card = null;
				foreach (var highestCard in highestCards)
				{
					var value = suitCounts[highestCard.Suit];
					if (minSuitCounts > value)
					{
						minSuitCounts = value;
						card = highestCard;
					}
				}

				return card;
			}

			highestCards = cards.Where(c => c.Suit != trump).ToList();
			if (highestCards.Any())
			{
				// Played cards are counted only for suits the hand holds outside trump.
				var suitCounts = CardHelper.GetSuitCounts(highestCards.Concat(playedCards.Where(p => highestCards.Any(c => c.Suit == p.Suit))).ToList());
				IEnumerable<ECardSuit> maxSuit = null;
				// Unequal counts mean the hand holds at least one trump, so the most common
				// non-trump suit is led. A hand with no trump leads its least common suit. The
				// highest card across the tied suits is played.
				if (highestCards.Count != cards.Count)
					maxSuit = suitCounts.Where(s => s.Key != trump && s.Value == suitCounts.Values.Max()).Select(s => s.Key);
				else
					maxSuit = suitCounts.Where(s => s.Key != trump && s.Value == suitCounts.Values.Min()).Select(s => s.Key);

				Card maxCard = null;
				foreach (var suit in maxSuit)
				{
					var highestCard = CardHelper.GetHighestCard(highestCards, suit).First();
					if (maxCard == null || maxCard.Value < highestCard.Value)
						maxCard = highestCard;
				}

				return maxCard;
			}

			// Reached only when every card in hand is trump.
			return cards.Last();
		}

		protected override Card PlaySuitCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
		{
			// Once a trump is on the board, the first card in hand is given.
			var isTrump = board.Where(c => c.Suit == trump).Any();
			if (isTrump)
				return cards.First();

			// The last hand card is played only if it is not below the board's highest card of the
			// led suit.
			var maxCard = CardHelper.GetHighestCard(board, board.First().Suit).First();
			var lastCard = cards.Last();
			return lastCard.Value < maxCard.Value ? cards.First() : lastCard;
		}

		protected override Card PlayTrumpCard(IList<Card> cards, IList<Card> board, ECardSuit trump)
		{
			var highestCard = CardHelper.GetHighestCard(board, trump).FirstOrDefault();
			if (highestCard != null)
			{
				// Plays the first card in hand order that beats the board's top trump, or else the
				// first card.
				foreach (var card in cards)
				{
					if (card.Value > highestCard.Value)
						return card;
				}
			}

			return cards.First();
		}

		protected override bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, IDictionary<ECardSuit, int> suitCounts)
		{
			var aces = cards.Count(c => c.Value == Card.Ace);
			if (aces > 1)
				return true;

			// A failed TryGetValue leaves trumpCount at 0, so the later checks fail. For example,
			// one ace and no trump returns false.
			if (suitCounts.TryGetValue(trumpSuit, out var trumpCount) && trumpCount > 0 && aces > 0)
				return true;
			if (trumpCount >= 3)
				return true;
			if (trumpCount == 2 && cards.Where(c => c.Suit == trumpSuit && c.Value >= Card.Queen).Any())
				return true;

			return false;
		}

		/// <inheritdoc />
		protected override ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, IDictionary<ECardSuit, int> suitCounts)
		{
			var lastCard = cards[cards.Count - 1];
			// Four suits: the last card's suit is taken when folded or with two or more aces.
			if (suitCounts.Keys.Count == 4)
			{
				if (foldedCards)
					return lastCard.Suit;

				var aces = cards.Where(c => c.Value == Card.Ace).Count();
				if (aces >= 2)
					return lastCard.Suit;
			}

			if (suitCounts.Keys.Count == 3)
			{
				// Single needs exactly one suit holding two cards.
				var possibleTrump = suitCounts.Where(s => s.Value == 2).Single().Key;
				if (foldedCards)
					return possibleTrump;
				if (cards.Where(c => c.Suit == possibleTrump && c.Value >= Card.King).Any())
					return possibleTrump;
				if (cards.Where(c => c.Suit != possibleTrump && c.Value == Card.Ace).Any())
					return possibleTrump;
			}

			if (suitCounts.Keys.Count == 2)
			{
				var suit = suitCounts.Keys.First();
				// Only a two-and-two split goes on, and the base GetSuitFrom2Suits picks the suit.
				if (suitCounts[suit] == 2)
				{
					suit = GetSuitFrom2Suits(suitCounts.Keys.ToArray(), cards);
					if (foldedCards)
						return suit;
					if (cards.Where(c => c.Suit == suit && c.Value >= Card.King).Any())
						return suit;
				}
			}

			return ECardSuit.Any;
		}
	}
}
