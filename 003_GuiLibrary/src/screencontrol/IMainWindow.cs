using System.Windows;

namespace GuiLibrary.screencontrol;

/// <summary>
/// Implemented by the main window so screens can be swapped without depending on its concrete type.
/// </summary>
public interface IMainWindow
{
    /// <summary>
    /// Change screen
    /// </summary>
    /// <param name="userControl">New screen</param>
    public void ChangeScreen(IScreen userControl);

    /// <summary>
    /// Get the main window
    /// </summary>
    /// <returns>Return main window</returns>
    public Window GetWindow();
}
