/*
 * Tests the card exchange after the deal in a three-player game. Players fills the hands of seat 0
 * (the human), seat 1 and seat 2 from card strings, then returns seat 1 as Pucek and seat 2 as
 * Caesar. The human's hand also checks IsCardHighest, once for a card of the trump suit and once
 * for another suit.
 */
using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

/// <summary>
/// After the deal Pucek gives Caesar his highest card and gets back Caesar's lowest non-trump.
/// </summary>
public class ExchangeTests
{
    private static (APlayer Pucek, APlayer Caesar, Human Human) Players(string pucek, string caesar, string human)
    {
        var gameParams = Game.Players(Game.Container(new TestRandom()), 3);
        // Roles are never set here; the exchange methods are called directly on the seats.
        foreach (var card in Game.Cards(human)) gameParams.Players[0].TakeCard(card);
        foreach (var card in Game.Cards(pucek)) gameParams.Players[1].TakeCard(card);
        foreach (var card in Game.Cards(caesar)) gameParams.Players[2].TakeCard(card);
        return (gameParams.Players[1], gameParams.Players[2], gameParams.GetHuman());
    }

    [Fact]
    public void PucekGivesHighestTrump_CaesarReturnsLowestNonTrump()
    {
        var (pucek, caesar, human) = Players("7H AD KS 9S", "7S 8H AS 9D", "AH 8S 10H");
        var logger = new RecordingLogger();

        // With spades as trump, Pucek's KS is given ahead of its ace of diamonds.
        var given = pucek.CardForCaesar(ECardSuit.Spades);
        // Caesar's non-trumps are 8H and 9D, so the lower one, 8H, goes back.
        var returned = caesar.CardForPucek(given, ECardSuit.Spades, logger);

        Assert.Equal("KS", given.ToString());
        Assert.Equal("8H", returned.ToString());
        Assert.Equal("7H AD 9S", Game.Show(pucek.Cards));
        Assert.Equal("7S AS 9D KS", Game.Show(caesar.Cards));
        // The received card is appended to Caesar's hand, and its Owner now points to Caesar.
        Assert.Same(caesar, given.Owner);
        Assert.Empty(logger.Messages);

        Assert.True(human.IsCardHighest(Game.Parse("8S"), ECardSuit.Spades));
        Assert.False(human.IsCardHighest(Game.Parse("AH"), ECardSuit.Spades));
    }

    [Fact]
    public void WithoutTrumps_PucekGivesHighestCard()
    {
        var (pucek, _, human) = Players("7H AD 9C", "7S", "AH 8S 10H");

        // With no spades in hand, the ace of diamonds is the highest card.
        Assert.Equal("AD", pucek.CardForCaesar(ECardSuit.Spades).ToString());
        Assert.True(human.IsCardHighest(Game.Parse("AH"), ECardSuit.Diamonds));
    }

    [Fact]
    public void CaesarHoldingOnlyTrumps_ReturnsLowestTrumpAndLogsError()
    {
        var (_, caesar, _) = Players("7H", "9S 8S", "AH");
        var logger = new RecordingLogger();

        // Holding only 9S and 8S, Caesar returns the lower one, 8S, keeps the received KS and logs
        // exactly one error.
        Assert.Equal("8S", caesar.CardForPucek(Game.Parse("KS"), ECardSuit.Spades, logger).ToString());

        Assert.Equal("9S KS", Game.Show(caesar.Cards));
        Assert.StartsWith("Error: Could not find card to return to Pucek.", Assert.Single(logger.Messages));
    }
}
