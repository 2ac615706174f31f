using System.Windows;
using System.Windows.Controls;

namespace GuiLibrary.screencontrol;

/// <summary>
/// A screen whose content the main window hosts; OnShow and OnHide let it react when switched in or
/// out.
/// </summary>
public interface IScreen
{
    /// <summary>
    /// Insert code to show this screen
    /// </summary>
    public void OnShow();
    /// <summary>
    /// Insert code to hide this screen
    /// </summary>
    public void OnHide();

    /// <summary>
    /// Check whether this screen is an current screen
    /// </summary>
    /// <returns>Return true if this screen is current.</returns>
    public bool IsCurrent();

    /// <summary>
    /// Get the user interface
    /// </summary>
    /// <returns>Return user interface</returns>
    public UserControl GetContent();
}
