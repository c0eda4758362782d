using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command to be executed on clicking a menu or button.
    /// </summary>
    public interface IBindableCommand : ICommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Command key value
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Command state.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Whether command is executing or not
        /// </summary>
        bool IsExecuting { get; }

        /// <summary>
        /// Event to be raised after command completes execution.
        /// </summary>
        event System.EventHandler ExecutionCompleted;
    }
}
