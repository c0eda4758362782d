using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Internal class to be used to bind menu items to commands.
    /// </summary>
    internal class BindableCommand : ICommand
    {
        /// <summary>
        /// Only code in this assembly can set the name.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// CanExecute returns this value. Setting it does not raise CanExecuteChanged, so bound
        /// controls do not refresh on their own.
        /// </summary>
        public bool Enabled { get; set; }

        public bool IsExecuting
        {
            // Always false, because Execute does no work.
            get { return false; }
        }

        /// <summary>
        /// Nothing in this class ever raises this event.
        /// </summary>
        public event EventHandler ExecutionCompleted;

        /// <summary>
        /// Event raised when Command state changes.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Determines whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Ignored</param>
        /// <returns>True if enabled, otherwise disabled</returns>
        public bool CanExecute(object parameter)
        {
            return Enabled;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">Ignored</param>
        public void Execute(object parameter)
        { }
    }

}
