/*
 * Tests the displayed texts. Every public static string property of Texts must come from the
 * embedded resource and must not be blank. The helpers must turn roles, suits, levels, players,
 * cards and the version into the strings the interface shows. Counting the properties by
 * reflection catches any text added or removed.
 */
using System.Reflection;
using Pucek.Domain;
using Pucek.Domain.Models;
using Pucek.Resources;

namespace Pucek.Tests;

public class DisplayTests
{
    [Fact]
    public void EveryTextIsReadFromTheEmbeddedResource()
    {
        var properties = typeof(Texts).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).ToList();

        Assert.Equal(47, properties.Count);
        // The property name is passed as the assertion message, so a blank text reports its own
        // name.
        Assert.All(properties, p => Assert.False(string.IsNullOrWhiteSpace((string?)p.GetValue(null)), p.Name));
        Assert.Equal("Pucek.Resources.Texts", Texts.ResourceManager.BaseName);
        Assert.Equal("Lehká", Texts.Easy);
    }

    [Fact]
    public void RolesAndSuitsShowTheirTexts()
    {
        Assert.Equal(new[] { Texts.UndecidedRole, Texts.PucekRole, Texts.ZemanRole, Texts.KingRole, Texts.CaesarRole },
            Enum.GetValues<ERole>().Select(UIHelper.RoleToString));
        // SkipLast drops Any, the last suit value, which has no text and throws below.
        Assert.Equal(new[] { "Červená", "Kule", "Zelená", "Žaludy" },
            Enum.GetValues<ECardSuit>().SkipLast(1).Select(UIHelper.SuitToString));
        Assert.Equal("Král", UIHelper.RoleToString(ERole.King));
        Assert.Throws<InvalidOperationException>(() => UIHelper.SuitToString(ECardSuit.Any));
        // Any value outside the defined roles throws too, e.g. 9.
        Assert.Throws<InvalidOperationException>(() => UIHelper.RoleToString((ERole)9));
    }

    [Fact]
    public void PlayersCardsAndVersionAreShown()
    {
        var random = new TestRandom();
        var computer = new Computer("Karel", random, new HardDiff(random)) { Role = ERole.Caesar };

        Assert.Equal(new[] { Texts.Easy, Texts.Medium, Texts.Hard },
            new IDifficulty[] { new EasyDiff(random), new MediumDiff(random), new HardDiff(random) }.Select(d => d.Name()));
        // A player prints as its name followed by its role text in parentheses; a new Human has
        // the undecided role.
        Assert.Equal("Karel (Caesar)", computer.ToString());
        Assert.Equal("Jan (" + Texts.UndecidedRole + ")", new Human("Jan").ToString());
        // Cards print as rank then suit letter, and the suit Any shows as ?.
        Assert.Equal("10H JD QS KC A?", string.Join(" ", new[] { new Card(ECardSuit.Hearths, Card.Ten), new Card(ECardSuit.Diamonds, Card.Jack),
            new Card(ECardSuit.Spades, Card.Queen), new Card(ECardSuit.Clubs, Card.King), new Card(ECardSuit.Any, Card.Ace) }));
        Assert.Equal("5.00", AppVersion.Version.ToString());
        Assert.Equal("Pucek v5.00", Constants.AppNameWithVersion);
        // GetImagePath puts the card code into a component path under Images with a .bmp
        // extension.
        Assert.Equal("/Pucek;component/Images/AS.bmp", Constants.GetImagePath("AS"));
    }
}
