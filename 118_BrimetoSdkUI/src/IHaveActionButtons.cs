using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The command can implement the Expose the Action Buttons Available for the CommandBar.
    /// </summary>
    public interface IHaveActionButtons
    {
        /// <summary>
        /// Buttons the command bar shows for this command.
        /// </summary>
        IEnumerable<IButtonAdapter> ActionButtons { get; }
    }
}
