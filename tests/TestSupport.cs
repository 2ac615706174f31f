using Castle.MicroKernel.Registration;
using Castle.Windsor;
using CommonLibrary;
using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

/// <summary>
/// Joins the domain the way its caller does: the container filled by DomainInstaller, with the
/// tests' own random source registered first.
/// </summary>
internal static class Game
{
    public static IWindsorContainer Container(IRandomNumber random)
    {
        var container = new WindsorContainer();
        container.Register(Component.For<IRandomNumber>().Instance(random));
        return container.Install(new DomainInstaller());
    }

    /// <summary>
    /// The human and an easy, a medium and a hard computer; three players leave out the hard one.
    /// </summary>
    public static IGameParams Players(IWindsorContainer container, int count)
    {
        var random = container.Resolve<IRandomNumber>();
        var computers = new List<APlayer>
        {
            new Computer("Easy", random, new EasyDiff(random)),
            new Computer("Medium", random, new MediumDiff(random)),
            new Computer("Hard", random, new HardDiff(random)),
        };
        var gameParams = container.Resolve<IGameParams>();
        gameParams.SetGameParams("Jan", computers.Take(count - 1).ToList());
        return gameParams;
    }

    /// <summary>
    /// Cards written as Card.ToString() writes them, such as "10H AS".
    /// </summary>
    public static List<Card> Cards(string cards) => cards.Split(' ').Select(Parse).ToList();

    public static Card Parse(string card)
    {
        var suit = "HDSC".IndexOf(card[^1]);
        var value = card[..^1] switch { "J" => Card.Jack, "Q" => Card.Queen, "K" => Card.King, "A" => Card.Ace, var v => byte.Parse(v) };
        return new Card((ECardSuit)suit, value);
    }

    public static string Show(IEnumerable<Card> cards) => string.Join(" ", cards);
}

/// <summary>
/// Chance fixed for the tests: a roll (from 1) keeps any card it may, an index from 0 is taken
/// from Indexes (0 when none is left), and a shuffle of a full deck puts the next stacked deal
/// on top, Caesar's and King's cards alternating, the rest in the order of a new deck.
/// </summary>
internal sealed class TestRandom : IRandomNumber
{
    private readonly Queue<int> indexes = new();
    private readonly Queue<List<string>> deals = new();
    private List<string> order = new();
    private List<string> target = new();

    public int Shuffles { get; private set; }

    public TestRandom Indexes(params int[] values)
    {
        foreach (var value in values) indexes.Enqueue(value);
        return this;
    }

    public TestRandom Stack(string caesar, string king)
    {
        deals.Enqueue(caesar.Split(' ').Zip(king.Split(' '), (c, k) => new[] { c, k }).SelectMany(p => p).ToList());
        return this;
    }

    public int Generate(int min, int max)
    {
        if (min != 0) return min;
        if (indexes.Count > 0) return indexes.Dequeue();
        if (order.Count == 0 && max is 24 or 32)
        {
            Shuffles++;
            order = Enum.GetValues<ECardSuit>().Take(max / 8)
                .SelectMany(s => Enumerable.Range(Card.Seven, 8).Select(v => new Card(s, (byte)v).ToString())).ToList();
            var top = deals.Count > 0 ? deals.Dequeue() : new List<string>();
            target = top.Concat(order.Except(top)).ToList();
        }
        if (order.Count < max) return 0;

        var k = order.IndexOf(target[max - 1]);
        (order[k], order[max - 1]) = (order[max - 1], order[k]);
        if (max == 2) order.Clear();
        return k;
    }
}

internal sealed class RecordingLogger : ILogger
{
    public List<string> Messages { get; } = new();

    public void SetLevel(ELogLevel level) { }
    public bool IsLevelSetTo(ELogLevel level) => true;
    public void Debug(string message, Exception exception) => Debug(message);
    public void Debug(string message) => Messages.Add("Debug: " + message);
    public void Info(string message, Exception exception) => Info(message);
    public void Info(string message) => Messages.Add("Info: " + message);
    public void Warning(string message, Exception exception) => Warning(message);
    public void Warning(string message) => Messages.Add("Warning: " + message);
    public void Error(string message, Exception exception) => Error(message);
    public void Error(string message) => Messages.Add("Error: " + message);
    public void Fatal(string message, Exception exception) => Fatal(message);
    public void Fatal(string message) => Messages.Add("Fatal: " + message);
}
