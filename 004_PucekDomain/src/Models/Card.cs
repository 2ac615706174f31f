/*
 * Represents a playing card by suit and a byte value from 2 (Deuce) to 14 (Ace) and rejects values
 * outside that range. A card renders as its value followed by a suit letter, such as QH or 10S.
 * Equality and hashing are taken from that text, so two separate instances with the same suit and
 * value are equal whatever their Owner.
 */
using System;

namespace Pucek.Domain.Models
{
    public class Card
    {
        /// <summary>
        /// Mutable and left out of equality; APlayer.TakeCard sets it.
        /// </summary>
        public APlayer Owner { get; set; }

        public ECardSuit Suit { get; private set; }
        public byte Value { get; private set; }

        public static byte Deuce => 2;
        public static byte Three => 3;
        public static byte Four => 4;
        public static byte Five => 5;
        public static byte Six => 6;
        public static byte Seven => 7;
        public static byte Eight => 8;
        public static byte Nine => 9;
        public static byte Ten => 10;
        public static byte Jack => 11;
        public static byte Queen => 12;
        public static byte King => 13;
        public static byte Ace => 14;

        public Card(ECardSuit suit, byte value)
        {
            // Face cards map Jack to 11, Queen to 12, King to 13 and Ace to 14.
            if (value < Deuce || value > Ace) throw new ArgumentException("Incorrect value: " + value);

            Suit = suit;
            Value = value;
            Owner = null;
        }

        public override string ToString()
        {
            return ToString(Value) + ToString(Suit);
        }

        private static string ToString(byte value)
        {
            switch (value)
            {
                case 11: return "J";
                case 12: return "Q";
                case 13: return "K";
                case 14: return "A";
                default: return value.ToString();
            }
        }

        private static string ToString(ECardSuit suit)
        {
            switch (suit)
            {
                case ECardSuit.Hearths: return "H";
                case ECardSuit.Diamonds: return "D";
                case ECardSuit.Spades: return "S";
                case ECardSuit.Clubs: return "C";
                // Any renders as "?"; an undefined suit value throws, which also makes Equals and
                // GetHashCode throw.
                case ECardSuit.Any: return "?";
                default: throw new ArgumentException("Unknown suit: " + suit);
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Card card)) return false;
            return ReferenceEquals(this, card) || ToString() == card.ToString();
        }

        public override int GetHashCode()
        {
            // The hash follows Equals: it is taken from the rendered text.
            return ToString().GetHashCode();
        }
    }
}
