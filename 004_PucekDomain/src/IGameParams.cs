using System.Collections.Generic;
using Pucek.Domain.Models;

namespace Pucek.Domain
{
	/// <summary>
	/// State shared by one game: the players, the selected card and the trump.
	/// </summary>
	public interface IGameParams
	{
		/// <summary>
		/// Seznam hráčů
		/// </summary>
		IList<APlayer> Players { get; }

		/// <summary>
		/// Vybraná karta
		/// </summary>
		int SelectedCardIndex { get; set; }

		/// <summary>
		/// Trumfová barva
		/// </summary>
		ECardSuit TrumpSuit { get; set; }

		/// <summary>
		/// Hráč jako člověk
		/// </summary>
		Human GetHuman();

		/// <summary>
		/// Vrací všechny hráče, kteří nejsou lidé
		/// </summary>
		IList<APlayer> GetNonHuman();

		/// <summary>
		/// Hráč dle role
		/// </summary>
		/// <param name="role">Role výpočetního hráče</param>
		APlayer GetPlayerWithRole(ERole role);

		/// <summary>
		/// Je 4 hráčů v partii
		/// </summary>
		bool Is4PlayerGame();

		/// <summary>
		/// Nastaví parametry hry
		/// </summary>
		/// <param name="humanName">Jméno lidského hráče</param>
		/// <param name="pcPlayers">Seznam hráčů výpočetních</param>
		void SetGameParams(string? humanName, IList<APlayer> pcPlayers);
	}
}
