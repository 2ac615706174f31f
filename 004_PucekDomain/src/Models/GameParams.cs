/*
 * Keeps the player list and round settings for a game; SetGameParams puts the human player first
 * and the computer players after it in their given order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pucek.Domain.Models
{
    class GameParams : IGameParams
    {
        public IList<APlayer> Players { get; private set; }

        public ECardSuit TrumpSuit { get; set; }
        public int SelectedCardIndex { get; set; }

        public GameParams()
        {
            Players = new List<APlayer>();
            TrumpSuit = ECardSuit.Any;
        }

        public void SetGameParams(string humanName, IList<APlayer> pcPlayers)
        {
            if (pcPlayers == null) throw new ArgumentNullException(nameof(pcPlayers));

            // Replaces every earlier player.
            Players.Clear();
            Players.Add(new Human(humanName));
            foreach (var item in pcPlayers) Players.Add(item);
        }

        public bool Is4PlayerGame() => Players.Count == 4;

        /// <summary>
        /// Returns null when no Human is present.
        /// </summary>
        public Human GetHuman() => Players.Where(p => p is Human).FirstOrDefault() as Human;
        public IList<APlayer> GetNonHuman() => Players.Where(p => !(p is Human)).ToList();
        /// <summary>
        /// Returns null if no player holds the role, and the first in list order if several do.
        /// </summary>
        public APlayer GetPlayerWithRole(ERole role) => Players.FirstOrDefault(p => p.Role == role);
    }
}
