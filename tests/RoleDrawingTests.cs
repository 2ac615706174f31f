using Pucek.Domain;

namespace Pucek.Tests;

/// <summary>
/// The human draws a card, the computers draw theirs through their difficulty and the highest
/// card takes the highest role; the deck is not shuffled, so it lies in the order of a new deck.
/// </summary>
public class RoleDrawingTests
{
    [Fact]
    public void HighestCardTakesTheHighestRole_AndResetKeepsIt()
    {
        // Each computer reaches for the 8 of hearts, which no level keeps, and takes the next card.
        var container = Game.Container(new TestRandom().Indexes(0, 0, 0));
        var gameParams = Game.Players(container, 4);
        var deck = container.Resolve<ICardDeck>();
        deck.Init(4);

        gameParams.GetHuman().TakeCard(deck.Next());
        container.Resolve<IDealingHelper>().ComputersTakeOutCard();

        Assert.Equal(new[] { "7H", "9H", "10H", "JH" }, gameParams.Players.Select(p => Game.Show(p.Cards)));
        Assert.Equal(new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar }, gameParams.Players.Select(p => p.Role));

        foreach (var player in gameParams.Players) player.Reset();

        Assert.Equal(new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar }, gameParams.Players.Select(p => p.Role));
        Assert.All(gameParams.Players, p => Assert.Empty(p.Cards));
    }

    [Fact]
    public void TiedComputersDrawAgain()
    {
        // Both computers draw an ace; the second time the easy one draws an ace, the medium one a king.
        var container = Game.Container(new TestRandom().Indexes(6, 13, 20, 5));
        var gameParams = Game.Players(container, 3);
        var deck = container.Resolve<ICardDeck>();
        deck.Init(3);

        gameParams.GetHuman().TakeCard(deck.Next());
        container.Resolve<IDealingHelper>().ComputersTakeOutCard();

        Assert.Equal(new[] { "7H", "AH AS", "AD KH" }, gameParams.Players.Select(p => Game.Show(p.Cards)));
        Assert.Equal(new[] { ERole.Pucek, ERole.Caesar, ERole.King }, gameParams.Players.Select(p => p.Role));
    }

    [Fact]
    public void TwoPairsInFourPlayerGame_AreSettledSeparately()
    {
        // Aces for the human and the easy computer, kings for the others; then the medium computer's
        // ace only beats the hard one's queen for Zeman.
        var container = Game.Container(new TestRandom().Indexes(14, 20, 27, 12, 18, 23));
        var gameParams = Game.Players(container, 4);
        var deck = container.Resolve<ICardDeck>();
        var dealingHelper = container.Resolve<IDealingHelper>();
        deck.Init(4);

        gameParams.GetHuman().TakeCard(deck.Pick(7));
        dealingHelper.ComputersTakeOutCard();
        Assert.All(gameParams.Players, p => Assert.Equal(ERole.Undefined, p.Role));

        gameParams.GetHuman().TakeCard(deck.Next());
        dealingHelper.ComputersTakeOutCard();

        Assert.Equal(new[] { "AH 7H", "AD KD", "KS AS", "KC QC" }, gameParams.Players.Select(p => Game.Show(p.Cards)));
        Assert.Equal(new[] { ERole.King, ERole.Caesar, ERole.Zeman, ERole.Pucek }, gameParams.Players.Select(p => p.Role));
    }
}
