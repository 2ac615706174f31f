/*
 * Static queries over card lists: counts per suit, ordering by value, a comma-joined text form,
 * the top cards of one suit, and the highest card of each suit that is not in the given list.
 * GetHighestCardOfAllSuits relies on SortCards so it can walk the cards from high to low value.
 */
using Pucek.Domain.Models;

namespace Pucek.Domain;

internal static class CardHelper
{
    public static IDictionary<ECardSuit, int> GetSuitCounts(IList<Card> cards)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        Dictionary<ECardSuit, int> suitCounts = new();

        foreach (Card card in cards)
        {
            if (suitCounts.ContainsKey(card.Suit))
                suitCounts[card.Suit] += 1;
            else
                suitCounts[card.Suit] = 1;
        }

        return suitCounts;
    }

    public static IList<Card> SortCards(IList<Card> cards)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        // Orders by value only. Cards of equal value keep their input order because OrderBy is
        // stable.
        return cards.OrderBy(c => c.Value).ToList();
    }

    public static String CardsToString(IList<Card> cards)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        return string.Join(",", cards.Select(c => c.ToString()));
    }

    public static IEnumerable<Card> GetHighestCard(IList<Card> cards, ECardSuit suit)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        // The result is lazy and yields every card of the suit whose value equals that suit's
        // maximum, recomputing the maximum for each card. With no card of the suit, Max is never
        // reached and the result is empty.
        return cards
            .Where(c => c.Suit == suit
                && c.Value == cards.Where(e => e.Suit == suit).Max(i => i.Value));
    }

    public static IDictionary<ECardSuit, Card> GetHighestCardOfAllSuits(IList<Card> cards)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        Dictionary<ECardSuit, Card> suitHighestCard = new Dictionary<ECardSuit, Card>()
        {
            { ECardSuit.Hearths,    new Card(ECardSuit.Hearths, Card.Ace) },
            { ECardSuit.Diamonds,   new Card(ECardSuit.Diamonds, Card.Ace) },
            { ECardSuit.Spades,     new Card(ECardSuit.Spades, Card.Ace) },
            { ECardSuit.Clubs,      new Card(ECardSuit.Clubs, Card.Ace) },
        };

        cards = SortCards(cards);

        // Walking from the highest value down, a held card that equals the current candidate
        // lowers the candidate by one value. For example, holding the heart Ace and King moves
        // hearts from Ace to King, then to the value below King. A card whose suit is none of the
        // four keys makes the indexer throw.
        for (int i = cards.Count - 1; i >= 0; i--)
        {
            Card currentCard = cards[i];
            Card nextHighestCard = suitHighestCard[currentCard.Suit];

            if (currentCard.Equals(nextHighestCard))
                suitHighestCard[currentCard.Suit] = new Card(currentCard.Suit, (byte)(currentCard.Value - 1));
        }

        return suitHighestCard;
    }
}
