using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The base interface of the UI command.
    /// </summary>
    public interface IUiCommandBase : IBaseCommand
    {
        /// <summary>
        /// Gets the caption.
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Raised when the caption is changed.
        /// </summary>
        event EventHandler CaptionChanged;

        /// <summary>
        /// Gets the category.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Command Name
        /// </summary>
        string CommandName { get; }

        /// <summary>
        /// Allows you to set if command is hidden for the given user
        /// </summary>
        bool Hidden { get; set; }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        string HelpTopic { get; }

        /// <summary>
        /// Gets the image name.
        /// </summary>
        string ImageName { get; }

        /// <summary>
        /// Raised when the image name is changed.
        /// </summary>
        event EventHandler ImageNameChanged;

        /// <summary>
        /// Gets the Short caption.
        /// </summary>
        string ShortCaption { get; }

        /// <summary>
        /// Gets the Toolip Title.
        /// </summary>
        string ToolTipTitle { get; }

        /// <summary>
        /// Gets the Toolip Text.
        /// </summary>
        string ToolTipText { get; }

        /// <summary>
        /// Gets the Description on menu.
        /// </summary>
        string DescriptionOnMenu { get; }
    }
}
