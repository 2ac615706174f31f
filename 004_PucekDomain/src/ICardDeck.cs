using System.Collections.Generic;
using Pucek.Domain.Models;

namespace Pucek.Domain
{
	/// <summary>
	/// Balíček karet
	/// </summary>
	public interface ICardDeck
	{
		/// <summary>
		/// Barvy v balíčku
		/// </summary>
		IList<ECardSuit> Suits { get; }

		/// <summary>
		/// Inicializace balíčku
		/// </summary>
		/// <param name="playerCount">Maximální počet hráčů, pro které to bude optimalizováno</param>
		void Init(short playerCount);

		/// <summary>
		/// Zamíchání karet
		/// </summary>
		void Shuffle();

		/// <summary>
		/// Nastavení na zpět do výchozího stavu
		/// </summary>
		void Reset();

		/// <summary>
		/// Vezme další kartu
		/// </summary>
		Card Next();

		/// <summary>
		/// Vybere kartu na indexu v balíčku
		/// </summary>
		/// <param name="index">Index karty</param>
		Card Pick(int index);

		/// <summary>
		/// Vrátí kartu nazpět do balíčku
		/// </summary>
		/// <param name="card">Karta na vrácení</param>
		/// <param name="index">Index karty v balíčku</param>
		void ReturnToDeck(Card card, int index);

		/// <summary>
		/// Vrací počet karet v balíčku
		/// </summary>
		int GetCardsCount();

		/// <summary>
		/// Má následující kartu
		/// </summary>
		/// <param name="index">Index aktuální karty</param>
		bool HasNextCard(int index);
	}
}
