/*
 * A computer player that draws by choosing a random deck position and letting its difficulty keep
 * that card or swap it.
 */
using System;

namespace Pucek.Domain.Models
{
    public class Computer : APlayer
    {
        private readonly IRandomNumber random;

        public Computer(string name, IRandomNumber random, IDifficulty difficulty)
            : base(name, difficulty)
        {
            this.random = random ?? throw new ArgumentNullException(nameof(random));
        }

        public override void TakeOutCard(ICardDeck deck)
        {
            // Draws a position from 0 to the deck count minus one.
            var cardIndex = random.Generate(0, deck.GetCardsCount() - 1);
            var card = Difficulty.PickCard(deck, cardIndex);
            TakeCard(card);
        }
    }
}
