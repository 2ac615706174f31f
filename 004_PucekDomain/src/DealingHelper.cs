/*
 * Deals cards for each phase of a hand, using the shared deck and the players held in the game
 * parameters. ComputersTakeOutCard draws cards for computers without a role until the role decider
 * has ranked them or a tied human must draw. Trump choosing and full dealing throw when the needed
 * roles are missing. Trump choosing deals four cards each to Caesar and King and repeats until a
 * trump is agreed. DealAllCards deals by role. Every deal reads from the front of the deck with
 * Next, so the deck must hold enough cards.
 */
using CommonLibrary;
using Pucek.Domain.Models;

namespace Pucek.Domain;

internal class DealingHelper : IDealingHelper
{
    private readonly ICardDeck deck;
    private readonly IPlayerRoleDecider roleDecider;
    private readonly IGameParams gameParams;

    public DealingHelper(ICardDeck deck,
                         IPlayerRoleDecider roleDecider,
                         IGameParams gameParams)
    {
        this.deck = deck ?? throw new ArgumentNullException(nameof(deck));
        this.roleDecider = roleDecider ?? throw new ArgumentNullException(nameof(roleDecider));
        this.gameParams = gameParams ?? throw new ArgumentNullException(nameof(gameParams));
    }

    public ECardSuit ComputersChooseTrump(ILogger log)
    {
        if (log == null)
            throw new ArgumentNullException(nameof(log));

        ECardSuit trump;

        // Each pass redeals from a freshly reset and shuffled deck. If Caesar returns Any, his
        // cards are folded and a new deal is forced.
        do
        {
            DealCardsForTrumpChoosing();
            // The null-forgiving reads are backed by DealCardsForTrumpChoosing, which has just
            // thrown if either role is missing.
            APlayer caesar = gameParams.GetPlayerWithRole(ERole.Caesar)!;
            APlayer king = gameParams.GetPlayerWithRole(ERole.King)!;

            trump = caesar.Difficulty.ChooseTrump(caesar.Cards, caesar.HasFoldedCards, log);

            if (trump == ECardSuit.Any)
                caesar.HasFoldedCards = true;
            else
            {
                // Once the King has folded in an earlier pass, Caesar's next choice is taken
                // without asking him.
                if (!king.HasFoldedCards)
                {
                    Boolean hasAccepted = king.Difficulty.AcceptTrump(
                        king.Cards, trump, king.HasFoldedCards);

                    if (!hasAccepted)
                    {
                        king.HasFoldedCards = true;
                        trump = ECardSuit.Any;
                        // In a do-while, continue jumps to the condition, which sees Any and deals
                        // again.
                        continue;
                    }
                }

                // An agreed trump clears both fold flags.
                caesar.HasFoldedCards = false;
                king.HasFoldedCards = false;
            }
        } while (trump == ECardSuit.Any);

        return trump;
    }

    public void DealCardsForTrumpChoosing()
    {
        var caesar = gameParams.GetPlayerWithRole(ERole.Caesar);
        var king = gameParams.GetPlayerWithRole(ERole.King);

        if (caesar == null || king == null)
            throw new InvalidOperationException("Could not instantiate Caesar or King.");

        ResetCardsForTrumpChoosing(caesar, king);

        for (int i = 0; i < 4; i++)
        {
            caesar.TakeCard(deck.Next()!);
            king.TakeCard(deck.Next()!);
        }
    }

    public void ComputersTakeOutCard()
    {
        do
        {
            foreach (APlayer computer in gameParams.Players)
            {
                if (computer is Human || computer.Role != ERole.Undefined)
                    continue;

                computer.TakeOutCard(deck);
            }

            IList<APlayer> computersWithCollectedRoles = roleDecider.AssignRoleBasedOnCards(gameParams.Players)
                .ToList();

            // The decider returns the players who are still tied. Stop when none are left or when
            // a human is among them, since this loop only draws for computers.
            if (!computersWithCollectedRoles.Any() || computersWithCollectedRoles.Any(p => p is Human))
                break;
        } while (true);
    }

    public void DealAllCards()
    {
        var pucek = gameParams.GetPlayerWithRole(ERole.Pucek);
        var king = gameParams.GetPlayerWithRole(ERole.King);
        var caesar = gameParams.GetPlayerWithRole(ERole.Caesar);

        if (caesar == null || king == null || pucek == null)
            throw new InvalidOperationException("Could not instantiate Caesar, King or Pucek.");

        if (gameParams.Is4PlayerGame())
        {
            APlayer? zeman = gameParams.GetPlayerWithRole(ERole.Zeman);

            if (zeman == null)
                throw new InvalidOperationException("Could not instantiate Zeman.");

            // Four rounds give Pucek and Zeman eight cards each and King and Caesar four each, 24
            // cards in all.
            for (int i = 0; i < 4; i++)
            {
                pucek.TakeCard(deck.Next()!);
                zeman.TakeCard(deck.Next()!);
                pucek.TakeCard(deck.Next()!);
                zeman.TakeCard(deck.Next()!);
                king.TakeCard(deck.Next()!);
                caesar.TakeCard(deck.Next()!);
            }
        }
        else
        {
            // Four rounds give Pucek eight cards and King and Caesar four each, 16 cards in all.
            for (int i = 0; i < 4; i++)
            {
                pucek.TakeCard(deck.Next()!);
                king.TakeCard(deck.Next()!);
                pucek.TakeCard(deck.Next()!);
                caesar.TakeCard(deck.Next()!);
            }
        }
    }

    private void ResetCardsForTrumpChoosing(APlayer caesar, APlayer king)
    {
        deck.Reset();
        deck.Shuffle();
        caesar.Cards.Clear();
        king.Cards.Clear();
    }
}
