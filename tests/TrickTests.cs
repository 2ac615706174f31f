using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

/// <summary>
/// Tricks played as the game plays them: computers through DrawCard, the human with a card that
/// CanDrawThis allows, CountPoints deciding each trick.
/// </summary>
public class TrickTests
{
    [Fact]
    public void ComputersFollowSuitElseTrump_AndTheWinnerComesFirst()
    {
        var container = Game.Container(new TestRandom());
        var gameParams = Game.Players(container, 4);
        var gameHelper = container.Resolve<IGameHelper>();
        var hands = new[] { "10H AD 9S", "7H 8D QC", "9D 7S 10C", "JH 8C KD" };
        var roles = new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar };
        for (int i = 0; i < 4; i++)
        {
            gameParams.Players[i].Role = roles[i];
            foreach (var card in Game.Cards(hands[i])) gameParams.Players[i].TakeCard(card);
        }
        var (human, easy, medium, hard) = (gameParams.GetHuman(), gameParams.Players[1], gameParams.Players[2], gameParams.Players[3]);
        const ECardSuit trump = ECardSuit.Spades;

        IList<Card> Trick(params APlayer[] order)
        {
            var board = new List<Card>();
            foreach (var player in order)
            {
                if (player is Human)
                {
                    var card = player.Cards.First(c => player.CanDrawThis(c, board, trump));
                    player.Cards.Remove(card);
                    board.Add(card);
                }
                else
                    board.Add(player.DrawCard(board, trump));
            }
            foreach (var player in order) player.RememberCards(board);
            return board;
        }

        // Hearts led: the easy and hard computers follow, the medium one has none and trumps.
        var board = Trick(human, easy, medium, hard);
        Assert.Equal("10H 7H 7S JH", Game.Show(board));
        Assert.Equal(new[] { medium, human, easy, hard }, gameHelper.CountPoints(board, trump));
        Assert.Same(board, Assert.Single(medium.Points));

        // The medium computer leads its higher side card; the human, out of clubs, must trump.
        Assert.False(human.CanDrawThis(Game.Parse("AD"), Game.Cards("10C"), trump));
        board = Trick(medium, human, easy, hard);
        Assert.Equal("10C 9S QC 8C", Game.Show(board));
        Assert.Equal(new[] { human, easy, medium, hard }, gameHelper.CountPoints(board, trump));

        // Without trump the highest card of the led suit wins.
        board = Trick(human, easy, medium, hard);
        Assert.Equal("AD 8D 9D KD", Game.Show(board));
        Assert.Equal(human, gameHelper.CountPoints(board, trump)[0]);
        Assert.Equal(2, human.Points.Count);
        Assert.All(gameParams.Players, p => Assert.Empty(p.Cards));
    }

    [Fact]
    public void HardComputerLeads_FromItsOwnSideSuit_WhateverThePlayedCardsHold()
    {
        var random = new TestRandom();
        var hard = new Computer("Hard", random, new HardDiff(random));
        foreach (var card in Game.Cards("7S 8S 7H 9H")) hard.TakeCard(card);

        // More diamonds than hearts are gone, then more spades: neither suit is one to lead.
        hard.RememberCards(Game.Cards("7D 8D 9D"));
        Assert.Equal("9H", hard.DrawCard(new List<Card>(), ECardSuit.Spades).ToString());

        hard.RememberCards(Game.Cards("9S 10S JS QS"));
        Assert.Equal("7H", hard.DrawCard(new List<Card>(), ECardSuit.Spades).ToString());
    }
}
