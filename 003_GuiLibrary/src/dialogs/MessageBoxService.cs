/*
 * Wraps the WPF MessageBox. An instance fixes the caption, text, buttons and icon once and can
 * show that box repeatedly, while static helpers show one-off boxes with fixed button and icon
 * sets. Each helper comes in a pair: one without an owner and one that parents the box to a given
 * window. Question boxes offer Yes and No, while info, warning and error boxes offer only OK. The
 * button the user picked is returned unchanged.
 */
using System;
using System.Windows;

namespace GuiLibrary.dialogs;

public sealed class MessageBoxService
{
    /// <summary>
    /// Null when the box has no owner; Show then uses the MessageBox overload without a window.
    /// </summary>
    private readonly Window owner;
    private readonly string message;
    private readonly string caption;
    private readonly MessageBoxButton buttons;
    private readonly MessageBoxImage icon;

    /// <summary>
    /// Chains to the owner-taking constructor with a null owner, so the box is not tied to a
    /// window.
    /// </summary>
    public MessageBoxService(string caption, string message, MessageBoxButton bu = MessageBoxButton.YesNo, MessageBoxImage ic = MessageBoxImage.Warning)
        : this(null, caption, message, bu, ic) { }

    public MessageBoxService(Window? owner, string caption, string message, MessageBoxButton bu = MessageBoxButton.YesNo, MessageBoxImage ic = MessageBoxImage.Warning)
    {
        this.owner = owner;
        // Both texts must be non-null, or construction throws ArgumentNullException; only the
        // owner may be null.
        this.caption = caption ?? throw new ArgumentNullException(nameof(caption));
        this.message = message ?? throw new ArgumentNullException(nameof(message));
        buttons = bu;
        icon = ic;
    }

    public MessageBoxResult Show()
    {
        return owner == null
            ? MessageBox.Show(message, caption, buttons, icon)
            : MessageBox.Show(owner, message, caption, buttons, icon);
    }

    /// <summary>
    /// Shows an OK-only box with the caller's icon; only the owner overload below ties it to a
    /// window.
    /// </summary>
    public static MessageBoxResult ShowMessageBox(string caption, string message, MessageBoxImage ic)
    {
        return MessageBox.Show(messageBoxText: message, caption: caption, button: MessageBoxButton.OK, icon: ic);
    }
    
    public static MessageBoxResult ShowMessageBox(Window owner, string caption, string message, MessageBoxImage ic)
    {
        return MessageBox.Show(owner,messageBoxText: message, caption: caption, button: MessageBoxButton.OK, icon: ic);
    }
    
    /// <summary>
    /// Time-saving method. Get result for question message box.
    /// </summary>
    /// <returns>Result of the message box</returns>
    public static MessageBoxResult ShowQuestion(string message, string caption = "Otázka")
    {
        return MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
    }
    
    /// <summary>
    /// Time-saving method. Get result for question message box.
    /// </summary>
    /// <returns>Result of the message box</returns>
    public static MessageBoxResult ShowQuestion(Window owner, string message, string caption = "Otázka")
    {
        return MessageBox.Show(owner, message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
    }

    /// <summary>
    /// The info, warning and error helpers differ only in their icon and default caption.
    /// </summary>
    public static MessageBoxResult ShowInfo(string message, string caption = "Upozornění")
    {
        return MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    public static MessageBoxResult ShowInfo(Window owner, string message,string caption = "Upozornění")
    {
        return MessageBox.Show(owner, message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    public static MessageBoxResult ShowWarning(string message, string caption = "Varování")
    {
        return MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
    }

    public static MessageBoxResult ShowWarning(Window owner, string message, string caption = "Varování")
    {
        return MessageBox.Show(owner, message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
    }
    
    public static MessageBoxResult ShowError(string message, string caption = "Chyba")
    {
        return MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
    }
    
    public static MessageBoxResult ShowError(Window owner, string message, string caption = "Chyba")
    {
        return MessageBox.Show(owner, message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
    }
}
