/*
 * Tests the dealing helper and how computers choose and accept trump, along with each difficulty
 * level's own decisions. Game4 builds a four-player game, gives the seats fixed roles and
 * initializes the deck. The TestRandom is loaded with the Caesar and King hands for each
 * successive shuffle, and its shuffle count shows how many deals a trump choice took.
 */
using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

public class DealingTests
{
    private static (IGameParams, IDealingHelper, APlayer Caesar, APlayer King) Game4(TestRandom random)
    {
        var container = Game.Container(random);
        var gameParams = Game.Players(container, 4);
        // Roles go by seat, so Players[3] is Caesar and Players[2] the King, as returned below.
        var roles = new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar };
        for (int i = 0; i < roles.Length; i++) gameParams.Players[i].Role = roles[i];
        container.Resolve<ICardDeck>().Init(4);
        return (gameParams, container.Resolve<IDealingHelper>(), gameParams.Players[3], gameParams.Players[2]);
    }

    [Fact]
    public void ComputersChooseTrump_CaesarChoosesAndKingAccepts()
    {
        // One deal is enough: Caesar holds three hearts, the King takes it, and one shuffle is
        // counted.
        var random = new TestRandom().Stack("7H 8H 9H 7D", "AD 8D 9D 10D");
        var (_, dealingHelper, caesar, king) = Game4(random);

        Assert.Equal(ECardSuit.Hearths, dealingHelper.ComputersChooseTrump(new RecordingLogger()));

        Assert.Equal(1, random.Shuffles);
        Assert.Equal("7H 8H 9H 7D", Game.Show(caesar.Cards));
        Assert.Equal("AD 8D 9D 10D", Game.Show(king.Cards));
    }

    [Fact]
    public void ComputersChooseTrump_CaesarFoldsThenMustChoose()
    {
        // The first deal has four different suits and no fold yet, so Caesar folds. In the second
        // deal, with folded cards, a suit must be named, and Clubs comes out.
        var random = new TestRandom().Stack("7H 8D 9S 10C", "AH AD 7S 8S").Stack("8H 9D 10S JC", "AH AD 7S 8S");
        var (_, dealingHelper, caesar, _) = Game4(random);

        Assert.Equal(ECardSuit.Clubs, dealingHelper.ComputersChooseTrump(new RecordingLogger()));

        Assert.Equal(2, random.Shuffles);
        // The fold flag is cleared once a suit is chosen.
        Assert.False(caesar.HasFoldedCards);
    }

    [Fact]
    public void ComputersChooseTrump_KingRefusesOnceThenAccepts()
    {
        // With no ace and no hearts the King refuses the first choice. After that refusal it
        // counts as folded, and folded hands accept at every level, so the second deal ends in
        // spades.
        var random = new TestRandom().Stack("7H 8H 9H 7D", "8D 9D 7S 8S").Stack("7S 8S 9S 7C", "8C 9C 10C JC");
        var (_, dealingHelper, _, king) = Game4(random);

        Assert.Equal(ECardSuit.Spades, dealingHelper.ComputersChooseTrump(new RecordingLogger()));

        Assert.Equal(2, random.Shuffles);
        Assert.False(king.HasFoldedCards);
    }

    [Fact]
    public void Difficulties_ChooseAndAcceptTrumpByLevel()
    {
        var random = new TestRandom();
        var logger = new RecordingLogger();
        var levels = new IDifficulty[] { new EasyDiff(random), new MediumDiff(random), new HardDiff(random) };

        // A king on top of four suits is enough only for the easy level; folded cards force a choice.
        Assert.Equal(new[] { ECardSuit.Clubs, ECardSuit.Any, ECardSuit.Any },
            levels.Select(l => l.ChooseTrump(Game.Cards("7H 8D 9S KC"), false, logger)));
        Assert.All(levels, l => Assert.Equal(ECardSuit.Clubs, l.ChooseTrump(Game.Cards("7H 8D 9S KC"), true, logger)));
        // Three of a suit decide before the level is asked; a pair with a high card is up to the level.
        Assert.All(levels, l => Assert.Equal(ECardSuit.Spades, l.ChooseTrump(Game.Cards("7H 8S 9S 10S"), false, logger)));
        Assert.Equal(new[] { ECardSuit.Diamonds, ECardSuit.Diamonds, ECardSuit.Any },
            levels.Select(l => l.ChooseTrump(Game.Cards("7H 8S QD 9D"), false, logger)));

        // One ace and no trump: the easy and medium levels accept, the hard one wants two aces.
        Assert.Equal(new[] { true, true, false },
            levels.Select(l => l.AcceptTrump(Game.Cards("AH 7D 8D 9D"), ECardSuit.Spades, false)));
        // Two aces satisfy even the hard level.
        Assert.Equal(new[] { true, true, true },
            levels.Select(l => l.AcceptTrump(Game.Cards("AH AD 8D 9D"), ECardSuit.Spades, false)));
        Assert.All(levels, l => Assert.True(l.AcceptTrump(Game.Cards("7H 7D 8D 9D"), ECardSuit.Spades, true)));
        // None of these level decisions writes to the logger.
        Assert.Empty(logger.Messages);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    public void DealAllCards_GivesEveryoneEightCards(short count)
    {
        var container = Game.Container(new TestRandom());
        var gameParams = Game.Players(container, count);
        // Three players have no Zeman, so the roles come from a three-element array.
        var roles = count == 4
            ? new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar }
            : new[] { ERole.Pucek, ERole.King, ERole.Caesar };
        for (int i = 0; i < count; i++) gameParams.Players[i].Role = roles[i];
        var deck = container.Resolve<ICardDeck>();
        var dealingHelper = container.Resolve<IDealingHelper>();
        deck.Init(count);

        dealingHelper.DealCardsForTrumpChoosing();
        // The trump deal gives only Caesar and King four cards each.
        Assert.Equal(4, gameParams.GetPlayerWithRole(ERole.Caesar).Cards.Count);
        Assert.Equal(4, gameParams.GetPlayerWithRole(ERole.King).Cards.Count);
        dealingHelper.DealAllCards();

        Assert.All(gameParams.Players, p => Assert.Equal(8, p.Cards.Count));
        Assert.Equal(0, deck.GetCardsCount());
        // Distinct cards prove nothing was dealt twice: 8 × 4 = 32 with four players, 24 with
        // three.
        Assert.Equal(8 * count, gameParams.Players.SelectMany(p => p.Cards).Select(c => c.ToString()).Distinct().Count());
    }

    [Fact]
    public void DealAllCards_WithoutPucekThrows()
    {
        var (gameParams, dealingHelper, _, _) = Game4(new TestRandom());
        // Seat 0 was the Pucek, so clearing its role leaves the game without one.
        gameParams.Players[0].Role = ERole.Undefined;

        Assert.Throws<InvalidOperationException>(() => dealingHelper.DealAllCards());
    }
}
