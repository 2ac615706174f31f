using CommonLibrary;

namespace Pucek.Domain
{
	/// <summary>
	/// Rozdavač karet
	/// </summary>
	public interface IDealingHelper
	{
		/// <summary>
		/// Počítače bez role táhnou karty, dokud nejsou role rozděleny nebo mezi nerozhodnutými není člověk
		/// </summary>
		void ComputersTakeOutCard();

		/// <summary>
		/// Počítače vyberou trumfovou barvu
		/// </summary>
		/// <returns>Vybraná trumfová barva</returns>
		ECardSuit ComputersChooseTrump(ILogger log);

		/// <summary>
		/// Rozdá balíček až na čtyři karty pro výběr trumfu
		/// </summary>
		void DealCardsForTrumpChoosing();

		/// <summary>
		/// Rozdá zbytek karet hráčům
		/// </summary>
		void DealAllCards();
	}
}
