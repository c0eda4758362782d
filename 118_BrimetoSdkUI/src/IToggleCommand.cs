using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// SDK Toggle command.
    /// </summary>
    public interface IToggleCommand
    {
        /// <summary>
        /// Gets whether the command is checked.
        /// </summary>
        bool Checked { get; }

        /// <summary>
        /// Raised when the Checked property changes.
        /// </summary>
        event EventHandler CheckedChanged;
    }
}
