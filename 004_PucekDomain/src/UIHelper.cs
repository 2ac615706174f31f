/*
 * Maps roles and suits to display texts from the Texts resources. Throws InvalidOperationException
 * for any value without a mapped text, such as ECardSuit.Any.
 */
using Pucek.Resources;

namespace Pucek.Domain;

public static class UIHelper
{
    public static String RoleToString(ERole role)
    {
        return role switch
        {
            ERole.Undefined => Texts.UndecidedRole,
            ERole.Pucek => Texts.PucekRole,
            ERole.Zeman => Texts.ZemanRole,
            ERole.King => Texts.KingRole,
            ERole.Caesar => Texts.CaesarRole,
            _ => throw new InvalidOperationException($"Unknown value of role: {role}"),
        };
    }

    public static string SuitToString(ECardSuit suit)
    {
        return suit switch
        {
            ECardSuit.Hearths => Texts.Hearts,
            ECardSuit.Diamonds => Texts.Diamonds,
            ECardSuit.Spades => Texts.Spades,
            ECardSuit.Clubs => Texts.Clubs,
            _ => throw new InvalidOperationException($"Invalid value of suit: {suit}"),
        };
    }
}
