/*
 * Scores one trick. The highest trump wins if any trump was played; otherwise the highest card of
 * the first card's suit wins. The trick's cards are added to the winner's points. Returns the
 * winner first, followed by the other card owners in ascending numeric Role order.
 */
using Pucek.Domain.Models;

namespace Pucek.Domain;

internal class GameHelper : IGameHelper
{
    public IList<APlayer> CountPoints(IList<Card> cards, ECardSuit trump)
    {
        if (cards == null)
            throw new ArgumentNullException(nameof(cards));

        if (cards.Count < 1)
            throw new InvalidOperationException("Cards for counting poits are missing.");

        List<APlayer> roundWinner = new();
        ECardSuit suitToCheck = cards[0].Suit;
        IEnumerable<Card> trumpCards = cards.Where(c => c.Suit == trump);

        // Single throws if the chosen suit has two cards of the top value.
        Card highestCard = CardHelper.GetHighestCard(
            cards: cards,
            suit: trumpCards.Any() ? trump : suitToCheck)
                .Single();

        APlayer winner = highestCard.Owner
            ?? throw new InvalidOperationException("Could not determine winner of this round.");

        winner.Points.Add(cards);
        roundWinner.Add(winner);

        var reversedTrickOrder = cards
            .Select(c => c.Owner)
            .Where(o => o != winner)
            .ToList();

        // Every non-winning card needs an Owner here, since the comparison dereferences it.
        reversedTrickOrder.Sort((i1, i2) => i1!.Role - i2!.Role);

        foreach (APlayer? player in reversedTrickOrder)
            roundWinner.Add(player!);

        return roundWinner;
    }
}
