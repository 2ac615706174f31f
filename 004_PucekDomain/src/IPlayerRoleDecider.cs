using System.Collections.Generic;
using Pucek.Domain.Models;

namespace Pucek.Domain
{
	/// <summary>
	/// Určuje roli hráče podle karet nebo bodů
	/// </summary>
	public interface IPlayerRoleDecider
	{
		/// <summary>
		/// Přiřadí role hráčům podle karet
		/// </summary>
		/// <param name="players">Všichni hráči</param>
		/// <returns>Hráči, kteří musí táhnout znovu</returns>
		IEnumerable<APlayer> AssignRoleBasedOnCards(IEnumerable<APlayer> players);

		/// <summary>
		/// Přiřadí role hráčům podle bodů
		/// </summary>
		/// <param name="players">Všichni hráči</param>
		void AssignRoleBasedOnPoints(IList<APlayer> players);
	}
}
