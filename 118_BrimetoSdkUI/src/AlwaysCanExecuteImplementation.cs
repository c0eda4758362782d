/*
 * Reports every command as executable for any parameter and never raises its change event.
 */
using System;
using Brimeto.Vce.UserInterface;

namespace Brimeto.Sdk.UI
{
    public class AlwaysCanExecuteImplementation : IHandleCanExecuteForICommands
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler? CanExecuteChanged;
    }
}
