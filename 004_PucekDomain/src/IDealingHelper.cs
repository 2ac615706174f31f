using CommonLibrary;

namespace Pucek.Domain
{
	/// <summary>
	/// Rozdavač karet
	/// </summary>
	public interface IDealingHelper
	{
		/// <summary>
		/// P?i?te ?krty k vybran? kart? podle voleb po?íta?? a rozd?  je poslednímu (?lov?ku - human) v pol??ku
		/// </summary>
		void ComputersTakeOutCard();

		/// <summary>
		/// Computers the choose suit for trump.
		/// </summary>
		/// <returns>The choose suit for trump.</returns>
		ECardSuit ComputersChooseTrump(ILogger log);

		/// <summary>
		/// Rozdá balíček až na čtyři karty pro výběr trumfu
		/// </summary>
		void DealCardsForTrumpChoosing();

		/// <summary>
		/// Rozdá zbytek helouram
		/// </summary>
		void DealAllCards();
	}
}
