using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This button command tool contains a method invoked into action when the tool control is clicked.
    /// </summary>
    /// <seealso cref="Brimeto.Sdk.UI.ICommandTool" />
    public interface ICommandToolButton : ICommandTool
    {
        /// <summary>
        /// Gets or sets the on clicked action.
        /// </summary>
        Action OnClicked { get; set; }
    }
} 
