using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This state button is similar to a standard <see cref="Brimeto.Sdk.UI.ICommandToolButton" />, but contains an additional checked or pressed property.
    /// </summary>
    /// <seealso cref="Brimeto.Sdk.UI.ICommandToolButton" />
    /// <seealso cref="Brimeto.Sdk.UI.ICommandTool" />
    public interface ICommandToolStateButton : ICommandToolButton, ICommandTool
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        bool IsChecked { get; set; }
        /// <summary>
        /// Gets or sets the on value changed action.
        /// </summary>
        Action OnValueChangedAction { get; set; }
    }

} 
