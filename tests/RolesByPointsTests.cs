/*
 * Tests how the roles for the next game follow from trick counts. Players gives each seat a role
 * and adds one empty trick to its Points per counted trick, then runs the role decider on them.
 */
using Pucek.Domain;
using Pucek.Domain.Models;

namespace Pucek.Tests;

/// <summary>
/// The most tricks take the highest role for the next game; equal tricks keep the order of the
/// current roles.
/// </summary>
public class RolesByPointsTests
{
    private static IList<APlayer> Players(int count, ERole[] roles, int[] tricks)
    {
        var container = Game.Container(new TestRandom());
        var players = Game.Players(container, count).Players;
        for (int i = 0; i < count; i++)
        {
            players[i].Role = roles[i];
            for (int t = 0; t < tricks[i]; t++) players[i].Points.Add(new List<Card>());
        }
        container.Resolve<IPlayerRoleDecider>().AssignRoleBasedOnPoints(players);
        return players;
    }

    [Fact]
    public void ThreePlayers_TiedOnTricks_KeepTheirRoleOrder()
    {
        var players = Players(3, new[] { ERole.Caesar, ERole.King, ERole.Pucek }, new[] { 2, 2, 4 });

        // The seat with 4 tricks becomes Caesar. The two tied at 2 keep their order, the former
        // Caesar above the former King, so they become King and Pucek.
        Assert.Equal(new[] { ERole.King, ERole.Pucek, ERole.Caesar }, players.Select(p => p.FutureRole));
        Assert.Equal(new[] { ERole.Caesar, ERole.King, ERole.Pucek }, players.Select(p => p.Role));
    }

    [Fact]
    public void FourPlayers_ResetMakesTheFutureRoleTheRole()
    {
        var players = Players(4, new[] { ERole.Pucek, ERole.Zeman, ERole.King, ERole.Caesar }, new[] { 3, 1, 1, 3 });

        foreach (var player in players) player.Reset();

        // With tricks 3, 1, 1, 3, the former Caesar outranks the tied former Pucek and becomes
        // Caesar while the Pucek becomes King. Of the pair tied at 1, the former King becomes
        // Zeman and the former Zeman becomes Pucek.
        Assert.Equal(new[] { ERole.King, ERole.Pucek, ERole.Zeman, ERole.Caesar }, players.Select(p => p.Role));
        Assert.All(players, p => Assert.Equal(ERole.Undefined, p.FutureRole));
        Assert.All(players, p => Assert.Empty(p.Points));
    }
}
