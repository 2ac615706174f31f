using System;
using System.Collections.Generic;
using CommonLibrary;

namespace Pucek.Domain.Models
{
	/// <summary>
	/// Difficulty of the human player: the choices are made through the UI, so every operation throws.
	/// </summary>
	internal class DummyDifficulty : IDifficulty
	{
		public string Name() => throw NotSupported();

		public Card PickCard(ICardDeck deck, int index) => throw NotSupported();

		public bool AcceptTrump(IList<Card> cards, ECardSuit trumpSuit, bool foldedCards) => throw NotSupported();

		public ECardSuit ChooseTrump(IList<Card> cards, bool foldedCards, ILogger logger) => throw NotSupported();

		public Card PlayCard(IList<Card> cards, IList<Card> board, ECardSuit trump, IList<Card> previouslyPlayed) =>
			throw NotSupported();

		private static NotSupportedException NotSupported() =>
			new NotSupportedException("Not supported for human player.");
	}
}
