using System.Collections.Generic;
using System.Windows.Input;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The command can implement this to expose additional commands PI-side.
    /// </summary>
    public interface IHaveActionCommands
    {
        /// <summary>
        /// Named commands; the keys are the names under which each ICommand is exposed.
        /// </summary>
        IEnumerable<KeyValuePair<string, ICommand>> ActionCommands { get; }
        /// <summary>
        /// Command run when Enter is pressed.
        /// </summary>
        ICommand DefaultEnterCommand { get; }
        /// <summary>
        /// Command run when Escape is pressed.
        /// </summary>
        ICommand DefaultEscapeCommand { get; }
    }
}
