using System;
using System.Linq;

namespace Pucek.Domain.Models
{
	/// <summary>
	/// Human player: the choices are made through the UI, so the computer-only operations throw.
	/// </summary>
	public class Human : APlayer
	{
		/// <summary>
		/// The dummy difficulty only satisfies the base constructor.
		/// </summary>
		public Human(string name) : base(name, new DummyDifficulty())
		{
		}

		/// <inheritdoc />
		public override void TakeOutCard(ICardDeck deck) => ThrowNotSupportedException();

		/// <inheritdoc />
		public override void ChangeDifficulty(IDifficulty difficulty) => ThrowNotSupportedException();

		/// <summary>
		/// Ověří jestli je karta pro caesara nejvyšší v balíčku (včetně možnosti zvolení trumfu)
		/// </summary>
		/// <param name="card">Zjišťovaná karta pro výhru v místě</param>
		/// <param name="trump">Trumfová barva</param>
		public bool IsCardHighest(Card card, ECardSuit trump) => CardsForCaesar(trump).Contains(card);

		/// <summary>
		/// Shared by the overrides that a human player cannot perform.
		/// </summary>
		private void ThrowNotSupportedException() =>
			throw new NotSupportedException("Not supported for human player.");

	}
}
