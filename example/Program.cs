/*
 * Runs one whole game on the console. It resolves the domain services from a Windsor container and
 * fills the shared game params with the human and the computers. It then draws for roles, has
 * trump chosen, deals, makes the Pucek–Caesar card exchange, plays eight tricks and works out the
 * roles for the next game. The human's choices are made in code, so the run needs no input.
 */
using Castle.Windsor;
using CommonLibrary;
using Pucek.Domain;
using Pucek.Domain.Models;
using Pucek.Resources;

namespace Pucek.Example;

/// <summary>
/// Plays one game through the container, the caller's part and no more: the human always plays
/// its first card that the rules allow. The argument 3 leaves out the hard computer.
/// </summary>
internal static class Program
{
    private static void Main(string[] args)
    {
        // All services below come from this one container, so the players and trump set in game
        // params are the ones that the dealing, role and game helpers read.
        var container = new WindsorContainer().Install(new DomainInstaller());
        var random = container.Resolve<IRandomNumber>();
        var deck = container.Resolve<ICardDeck>();
        var gameParams = container.Resolve<IGameParams>();
        var dealingHelper = container.Resolve<IDealingHelper>();
        var roleDecider = container.Resolve<IPlayerRoleDecider>();
        var gameHelper = container.Resolve<IGameHelper>();
        var logger = new ConsoleLogger();
        Console.WriteLine(Constants.AppNameWithVersion);

        // Only an exact first argument of "3" gives three players; anything else, or no argument,
        // gives four, so Take(3) keeps all three levels.
        var playerCount = args.FirstOrDefault() == "3" ? 3 : 4;
        var difficulties = new IDifficulty[] { new EasyDiff(random), new MediumDiff(random), new HardDiff(random) };
        // Computer names are numbered from the index plus one and carry the level's name, e.g. the
        // second computer gets 2 and the medium level's name.
        gameParams.SetGameParams(Texts.HumanDefaultName, difficulties.Take(playerCount - 1)
            .Select((d, i) => (APlayer)new Computer($"{Texts.ComputerDefaultName} {i + 1} ({d.Name()})", random, d))
            .ToList());
        var human = gameParams.GetHuman();

        // Drawing for roles: the human takes the next card, then the computers draw theirs.
        deck.Init((short)playerCount);
        // Init leaves the cards in a fixed order, so the draw below needs this shuffle to vary.
        deck.Shuffle();
        // The do-while runs at least once, and only the human's role ends it: each round the human
        // takes the next card, then the computers take theirs.
        do
        {
            human.TakeCard(deck.Next());
            dealingHelper.ComputersTakeOutCard();
        } while (human.Role == ERole.Undefined);

        foreach (var player in gameParams.Players)
        {
            // The drawn cards are printed here because Reset follows at once.
            Console.WriteLine($"{player} drew {string.Join(" ", player.Cards)}");
            player.Reset();
        }

        var caesar = gameParams.GetPlayerWithRole(ERole.Caesar);
        var king = gameParams.GetPlayerWithRole(ERole.King);
        ECardSuit trump;
        // With no human in either role, the dealing helper runs the whole choose-and-accept
        // exchange, dealing again after a fold or a refusal.
        if (caesar is not Human && king is not Human)
            trump = dealingHelper.ComputersChooseTrump(logger);
        else
        {
            // The human as Caesar names the suit of its first card; as King it accepts.
            do
            {
                // Each pass deals Caesar and King a fresh four cards each for the trump choice.
                dealingHelper.DealCardsForTrumpChoosing();
                trump = caesar is Human
                    ? caesar.Cards[0].Suit
                    : caesar.Difficulty.ChooseTrump(caesar.Cards, caesar.HasFoldedCards, logger);
                // Any means Caesar folded; the flag makes the next ChooseTrump call receive true,
                // and with folded cards every level must name a suit. For example, a medium
                // computer holding 7H 8D 9S KC answers Any at first but Clubs once folded, so this
                // loop ends by the second pass.
                caesar.HasFoldedCards = trump == ECardSuit.Any;
            } while (trump == ECardSuit.Any);
        }
        gameParams.TrumpSuit = trump;
        // SuitToString throws for Any; the else branch cannot leave with Any because its loop
        // repeats on it.
        Console.WriteLine($"{Texts.SuitOfTrump}: {UIHelper.SuitToString(trump)}");

        // DealAllCards fills every hand to eight cards and empties the deck; it throws
        // InvalidOperationException when no player holds the Pucek role, so roles must be settled
        // first.
        dealingHelper.DealAllCards();
        var pucek = gameParams.GetPlayerWithRole(ERole.Pucek);
        // Pucek gives its highest card, a trump if it holds one. Caesar keeps it and returns its
        // lowest non-trump, or its lowest trump with an error logged if it holds only trumps.
        var given = pucek.CardForCaesar(trump);
        var returned = caesar.CardForPucek(given, trump, logger);
        pucek.TakeCard(returned);
        Console.WriteLine($"{pucek} gives {given} to {caesar} and gets {returned} back");

        // ERole values rise from Undefined through Pucek, Zeman and King to Caesar, so Caesar
        // leads the first trick.
        IList<APlayer> order = gameParams.Players.OrderByDescending(p => p.Role).ToList();
        // Eight tricks use up the eight cards each hand holds after the exchange.
        for (int trick = 1; trick <= 8; trick++)
        {
            var board = new List<Card>();
            foreach (var player in order)
            {
                Card card;
                if (player is Human)
                {
                    // The human plays its first card in hand order that CanDrawThis allows against
                    // the board so far. First throws if no card is allowed. The card is removed
                    // here because this path does not call DrawCard.
                    card = player.Cards.First(c => player.CanDrawThis(c, board, trump));
                    player.Cards.Remove(card);
                }
                else
                    card = player.DrawCard(board, trump);
                board.Add(card);
            }

            // Every player remembers the finished trick, its own card included, before the next
            // one starts.
            foreach (var player in gameParams.Players)
                player.RememberCards(board);
            // The returned list is read with the winner at index 0 and becomes the playing order
            // of the next trick.
            order = gameHelper.CountPoints(board, trump);
            Console.WriteLine($"Trick {trick}: {string.Join(" ", board.Select(c => $"{c} ({c.Owner.Name})"))}, won by {order[0]}");
        }

        // This sets FutureRole from the number of tricks in Points; Role keeps the role played
        // until Reset.
        roleDecider.AssignRoleBasedOnPoints(gameParams.Players);
        foreach (var player in gameParams.Players)
            Console.WriteLine($"{player}: {player.Points.Count} tricks, next game {UIHelper.RoleToString(player.FutureRole)}");
    }
}

/// <summary>
/// The smallest logger: every level writes its message to the console.
/// </summary>
internal sealed class ConsoleLogger : ILogger
{
    /// <summary>
    /// Levels are ignored: SetLevel stores nothing and IsLevelSetTo answers true for every level,
    /// so nothing is filtered.
    /// </summary>
    public void SetLevel(ELogLevel level) { }
    public bool IsLevelSetTo(ELogLevel level) => true;
    /// <summary>
    /// The overloads that take an exception append the exception's text after a space.
    /// </summary>
    public void Debug(string message, Exception exception) => Write(ELogLevel.Debug, message + " " + exception);
    public void Debug(string message) => Write(ELogLevel.Debug, message);
    public void Info(string message, Exception exception) => Write(ELogLevel.Info, message + " " + exception);
    public void Info(string message) => Write(ELogLevel.Info, message);
    public void Warning(string message, Exception exception) => Write(ELogLevel.Warning, message + " " + exception);
    public void Warning(string message) => Write(ELogLevel.Warning, message);
    public void Error(string message, Exception exception) => Write(ELogLevel.Error, message + " " + exception);
    public void Error(string message) => Write(ELogLevel.Error, message);
    public void Fatal(string message, Exception exception) => Write(ELogLevel.Fatal, message + " " + exception);
    public void Fatal(string message) => Write(ELogLevel.Fatal, message);

    /// <summary>
    /// Each line is the level name, a colon and the message, e.g. "Info: text".
    /// </summary>
    private static void Write(ELogLevel level, string message) => Console.WriteLine($"{level}: {message}");
}
