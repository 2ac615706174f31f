namespace GuiLibrary.screencontrol;

/// <summary>
/// Screens are requested by an integer here, while IMainWindow switches by passing the screen
/// object itself.
/// </summary>
public interface IScreenManager
{
    /// <summary>
    /// Change current screen
    /// </summary>
    /// <param name="screen">Requested screen</param>
    public void ChangeScreen(int screen);

    /// <summary>
    /// Check whether this screen is current.
    /// </summary>
    /// <param name="screen">A screen</param>
    /// <returns>Return true if screen is in current.</returns>
    public bool IsScreenCurrent(IScreen screen);

    /// <summary>
    /// Get the top window
    /// </summary>
    /// <returns>Return the window</returns>
    public IMainWindow GetMainWindow();
}
