/*
 * Assigns the ranked roles Caesar, King, Zeman and Pucek (Zeman only with four players), either
 * from the cards players have drawn or from the points they have won. By cards, players are
 * compared on their card at one index at a time. Unique values take roles from highest to lowest,
 * tied players go on to the next index, and two tied pairs among four players are split into an
 * upper and a lower contest. The players still tied when their cards run out are returned, so more
 * cards can be drawn. By points, the most points get the highest role.
 */
using System.Linq;
using Pucek.Domain.Models;

namespace Pucek.Domain;

internal class PlayerRoleDecider : IPlayerRoleDecider
{
    public IEnumerable<APlayer> AssignRoleBasedOnCards(IEnumerable<APlayer> players)
    {
        if (players == null)
            throw new ArgumentNullException(nameof(players));

        List<APlayer> playersCopy = players.ToList();
        IList<ERole> roles = GetAvailableRoles(playersCopy);

        // Players who already hold a role are dropped, and their roles are removed from the list,
        // so only open roles are handed out.
        playersCopy = GetPlayersWithoutRole(playersCopy, roles);

        return DetermineRole(playersCopy, roles, 0);
    }

    public void AssignRoleBasedOnPoints(IList<APlayer> players)
    {
        IList<ERole> availableRoles = GetAvailableRoles(players);
        APlayer[] playersArray = players.ToArray();

        // Sorts by role and then by points; OrderByDescending is stable, so ties in points keep
        // the role order.
        Array.Sort(playersArray, (i1, i2) => i2.Role - i1.Role);
        // After this, the player at position i receives role i, so the player with the most points
        // gets Caesar.
        playersArray = playersArray.OrderByDescending(p => p.Points.Count).ToArray();

        for (int i = 0; i < availableRoles.Count; i++)
        {
            playersArray[i].FutureRole = availableRoles[i];
        }
    }

    private IEnumerable<APlayer> DetermineRole(List<APlayer> players,
                                               IList<ERole> roles,
                                               int cardIndex)
    {
        // The loop ends once the index reaches the first remaining player's card count. An empty
        // player list compares against null and also ends it.
        while (cardIndex < players.FirstOrDefault()?.Cards.Count)
        {
            IDictionary<byte, byte> cardsCounter = GetCardCounts(players, cardIndex);
            byte[] sortedCards = cardsCounter.Keys.ToArray();

            Array.Sort(sortedCards, (byte i1, byte i2) => i2.CompareTo(i1));

            // Four players showing two values twice each: the higher pair decides Caesar and King,
            // and the lower pair decides Zeman and Pucek, both starting from the same index.
            if (sortedCards.Length == 2
                && cardsCounter[sortedCards[0]] == 2
                && cardsCounter[sortedCards[1]] == 2)
            {
                List<APlayer> players12 = players.Where(p => p.Cards[cardIndex].Value == sortedCards[0]).ToList();
                IEnumerable<APlayer> roles12 = DetermineRole(players12, new List<ERole> { ERole.Caesar, ERole.King }, cardIndex);

                players12 = players.Where(p => p.Cards[cardIndex].Value == sortedCards[1]).ToList();
                IEnumerable<APlayer> roles34 = DetermineRole(players12, new List<ERole> { ERole.Zeman, ERole.Pucek }, cardIndex);

                return roles12.Concat(roles34);
            }

            AssignRoleIfPossible(sortedCards, cardsCounter, players, roles, cardIndex);

            // No tie at this index means every remaining player received a role.
            if (!cardsCounter.Values.Where(e => e > 1).Any())
                return Array.Empty<APlayer>();

            players = GetPlayersWithoutRole(players, roles);
            cardIndex++;
        }

        return players;
    }

    private void AssignRoleIfPossible(byte[] sortedCards,
                                      IDictionary<byte, byte> cardsCounter,
                                      IList<APlayer> players,
                                      IList<ERole> roles,
                                      int cardIndex)
    {
        // Roles are taken in order from the highest value down. A tied value skips as many roles
        // as it has holders, leaving those roles for them. For example, with three players showing
        // Ace, Ace and Nine, the Aces skip Caesar and King, and the Nine's holder gets Pucek.
        for (int i = 0, roleIndex = 0; i < sortedCards.Length; i++)
        {
            byte cardCount = cardsCounter[sortedCards[i]];

            if (cardCount > 1)
            {
                roleIndex += cardCount;
                continue;
            }

            APlayer player = players.Where(p => p.Cards[cardIndex].Value == sortedCards[i]).Single();

            player.Role = player.FutureRole = roles[roleIndex];
            roleIndex++;
        }
    }

    private IDictionary<byte, byte> GetCardCounts(IList<APlayer> players, int cardIndex)
    {
        Dictionary<byte, byte> cardsCounter = new();

        for (int i = 0; i < players.Count; i++)
        {
            // Maps each value shown at cardIndex to the number of players showing it.
            byte cardValue = players[i].Cards[cardIndex].Value;

            if (cardsCounter.ContainsKey(cardValue))
                cardsCounter[cardValue] = ++cardsCounter[cardValue];
            else
                cardsCounter.Add(cardValue, 1);
        }

        return cardsCounter;
    }

    private IList<ERole> GetAvailableRoles(IList<APlayer> players)
    {
        if (players.Count == 3)
            return new List<ERole> { ERole.Caesar, ERole.King, ERole.Pucek };
        else
            return new List<ERole> { ERole.Caesar, ERole.King, ERole.Zeman, ERole.Pucek };
    }

    private List<APlayer> GetPlayersWithoutRole(IEnumerable<APlayer> players, IList<ERole> roles)
    {
        if (!players.Any())
            return Array.Empty<APlayer>().ToList();

        var playersCopy = players.ToList();
        var playersWithoutRole = new List<APlayer>();

        foreach (var player in playersCopy)
        {
            if (player.Role == ERole.Undefined)
                playersWithoutRole.Add(player);
            else
                roles.Remove(player.Role);
        }

        return playersWithoutRole;
    }
}
