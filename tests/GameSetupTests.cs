/*
 * Tests the container's services, the seating kept by game params, and the deck. The container
 * hands out a single game params instance. Seat 0 holds the human and the later seats the
 * computers. The deck keeps eight cards for each suit in play and deals them by position.
 */
using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

public class GameSetupTests
{
    [Fact]
    public void SetGameParams_PutsHumanFirstThenComputers()
    {
        var container = Game.Container(new TestRandom());
        Assert.NotNull(container.Resolve<ICardDeck>());
        Assert.NotNull(container.Resolve<IPlayerRoleDecider>());
        Assert.NotNull(container.Resolve<IDealingHelper>());
        Assert.NotNull(container.Resolve<IGameHelper>());

        var gameParams = Game.Players(container, 4);

        // The container returns the very instance that Game.Players filled, which is what lets
        // other services share the players.
        Assert.Same(gameParams, container.Resolve<IGameParams>());
        Assert.Equal(new[] { "Jan", "Easy", "Medium", "Hard" }, gameParams.Players.Select(p => p.Name));
        Assert.Same(gameParams.Players[0], gameParams.GetHuman());
        Assert.Equal(gameParams.Players.Skip(1), gameParams.GetNonHuman());
        Assert.True(gameParams.Is4PlayerGame());
        gameParams.Players[2].Role = ERole.King;
        Assert.Same(gameParams.Players[2], gameParams.GetPlayerWithRole(ERole.King));
        // When no player holds the role, GetPlayerWithRole returns null rather than throwing.
        Assert.Null(gameParams.GetPlayerWithRole(ERole.Caesar));

        Assert.False(Game.Players(container, 3).Is4PlayerGame());
    }

    [Fact]
    public void Deck_HoldsEightCardsOfOneSuitPerPlayer()
    {
        var deck = Game.Container(new TestRandom()).Resolve<ICardDeck>();

        deck.Init(3);
        // Three players use the first three suits in enum order, 8 × 3 = 24 cards.
        Assert.Equal(new[] { ECardSuit.Hearths, ECardSuit.Diamonds, ECardSuit.Spades }, deck.Suits);
        Assert.Equal(24, deck.GetCardsCount());

        deck.Init(4);
        Assert.Equal("7H", deck.Next().ToString());
        // After Next has taken 7H, position 1 is 9H, so positions count from the next undealt
        // card.
        Assert.Equal("9H", deck.Pick(1).ToString());
        Assert.Null(deck.Pick(30));
        Assert.True(deck.HasNextCard(28));
        Assert.False(deck.HasNextCard(29));
        deck.ReturnToDeck(Game.Parse("9H"), 1);
        // ReturnToDeck puts 9H back at position 1, where Pick finds it again.
        Assert.Equal("9H", deck.Pick(1).ToString());

        deck.Reset();
        // Reset brings back all 32 cards, including those already taken.
        Assert.Equal(32, deck.GetCardsCount());
    }

    [Fact]
    public void Shuffle_ReordersTheSameCards()
    {
        // The domain installer is used on its own, so the shuffle draws on the installer's random
        // number source.
        var deck = new Castle.Windsor.WindsorContainer().Install(new DomainInstaller()).Resolve<ICardDeck>();
        deck.Init(4);
        var before = Enumerable.Range(0, 32).Select(_ => deck.Next()!.ToString()).ToList();

        deck.Reset();
        deck.Shuffle();
        var after = Enumerable.Range(0, 32).Select(_ => deck.Next()!.ToString()).ToList();

        Assert.NotEqual(before, after);
        // Sorted, the two lists match, so the shuffle only reorders the same 32 cards.
        Assert.Equal(before.OrderBy(c => c), after.OrderBy(c => c));
        Assert.Null(deck.Next());
    }
}
