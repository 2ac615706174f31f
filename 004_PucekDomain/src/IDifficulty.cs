using System.Collections.Generic;
using Pucek.Domain.Models;
using CommonLibrary;

namespace Pucek.Domain
{
	/// <summary>
	/// Computer player strategy: card picking, trump acceptance, trump choice and card play.
	/// </summary>
	public interface IDifficulty
	{
		/// <summary>
		/// Jméno obtížnosti pro zobrazení
		/// </summary>
		string Name();

		/// <summary>
		/// Vezme další kartu z balíčku s ohledem na obtížnost
		/// </summary>
		/// <param name="deck">Balíček</param>
		/// <param name="index">Index karty v balíčku</param>
		Card PickCard(ICardDeck deck, int index);

		/// <summary>
		/// Přijmout trumf?
		/// </summary>
		/// <param name="cards">Seznam karet v balíku</param>
		/// <param name="trumpSuit">Trumfová barva</param>
		/// <param name="foldedCards">Karty jsou položeny</param>
		bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, bool foldedCards);

		/// <summary>
		/// Výběr trumfové barvy
		/// </summary>
		/// <param name="cards">Aktuální karty</param>
		/// <param name="foldedCards">Zda se jedná o položené karty</param>
		/// <param name="logger">Logger pro výpis chyby</param>
		ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, ILogger logger);

		/// <summary>
		/// Hráč zahraje kartu
		/// </summary>
		/// <param name="cards">Karty hráče</param>
		/// <param name="board">Karty v místě</param>
		/// <param name="trump">Trumfová barva</param>
		/// <param name="previouslyPlayed">Karty, které již došly</param>
		Card PlayCard(IList<Card> cards, IList<Card> board, ECardSuit trump, IList<Card> previouslyPlayed);
	}
}
