using System.Collections.Generic;
using Pucek.Domain.Models;

namespace Pucek.Domain
{
	/// <summary>
	/// Scoring of a finished set of cards.
	/// </summary>
	public interface IGameHelper
	{
		/// <summary>
		/// Spočítá počet bodů
		/// </summary>
		/// <param name="cards">Karty na vyhodnocení</param>
		/// <param name="trump">Trumfová barva</param>
		IList<APlayer> CountPoints(IList<Card> cards, ECardSuit trump);
	}
}
