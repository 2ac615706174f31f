/*
 * Holds an ordered list of cards made from one suit per player, shuffles it with the injected
 * random source, and hands cards out from the front or from a given position. Init chooses the
 * suits and rebuilds the cards. Reset rebuilds from the current suits, so until Init has run the
 * deck stays empty.
 */
using System;
using System.Collections.Generic;
using Pucek.Domain.Models;

namespace Pucek.Domain;

internal class CardDeck : ICardDeck
{
    public IList<ECardSuit> Suits { get; private set; }
    private readonly IList<Card> cards;
    private readonly IRandomNumber random;

    public CardDeck(IRandomNumber random)
    {
        this.random = random ?? throw new ArgumentNullException(nameof(random));
        Suits = new List<ECardSuit>();
        cards = new List<Card>();
    }

    public void Init(short playerCount)
    {
        // Enum.GetValues orders suits by their underlying value, and the first playerCount of them
        // are used. A count above the number of suits makes GetValue throw.
        Array suitArray = Enum.GetValues(typeof(ECardSuit));
        Suits.Clear();

        for (int i = 0; i < playerCount; i++)
            Suits.Add((ECardSuit)suitArray.GetValue(i)!);

        Reset();
    }

    public void Shuffle()
    {
        int n = cards.Count;

        while (n > 1)
        {
            // Fisher–Yates: pick k among the n cards not yet shuffled, then swap it with position
            // n-1, which the decrement inside the indexer selects.
            int k = random.Generate(0, n) % n;
            Card value = cards[k];
            cards[k] = cards[n -= 1];
            cards[n] = value;
        }
    }

    public void Reset()
    {
        if (cards.Count > 0)
            cards.Clear();

        foreach (ECardSuit suit in Suits)
        {
            // Adds one card per suit for every value from Card.Seven to Card.Ace inclusive.
            for (byte value = Card.Seven; value <= Card.Ace; value++)
            {
                cards.Add(new Card(suit, value));
            }
        }
    }

    public Card? Next()
    {
        return Pick(0);
    }

    public Card? Pick(int index)
    {
        // Returns null instead of throwing when the index is outside the current cards.
        if (IsNotInRange(index))
            return null;

        var card = cards[index];
        cards.RemoveAt(index);
        return card;
    }

    public void ReturnToDeck(Card card, int index)
    {
        cards.Insert(index, card);
    }

    public int GetCardsCount()
    {
        return cards.Count;
    }

    public bool HasNextCard(int index)
    {
        return index >= 0 && index < GetCardsCount() - 1;
    }

    private bool IsNotInRange(int index)
    {
        return index < 0 || index >= GetCardsCount();
    }
}
