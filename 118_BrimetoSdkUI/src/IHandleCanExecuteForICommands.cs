using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Lets a PI report whether it is enabled, much like ICommand.CanExecute.
    /// </summary>
    public interface IHandleCanExecuteForICommands
    {
        // Must return true of false indicating whether the PI should
        // be enabled or disabled.
        bool CanExecute(object parameter);

        // This event gets fired when the grid knows that your CanExecute
        // has changed.
        event EventHandler CanExecuteChanged;
    }
}
