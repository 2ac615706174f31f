/*
 * Shows a window modally, centered over its owner and hidden from the taskbar, where Escape sets a
 * false result; returns true only when the dialog result is true.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace GuiLibrary.dialogs;

public static class DialogService
{
    public static bool Show(Window mainWindow, Window dialog, ResizeMode modeResize = ResizeMode.CanResize)
    {
        dialog.Owner = mainWindow;
        dialog.ShowInTaskbar = false;
        dialog.ResizeMode = modeResize;
        dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        
        dialog.PreviewKeyDown += (sender, e) =>
        {
            if (e.Key == Key.Escape)
                dialog.DialogResult = false;
        };
        
        // ShowDialog returns a nullable bool; a null result counts as false.
        var result = dialog.ShowDialog() == true;
        dialog.Owner = null;

        return result;
    }
}
