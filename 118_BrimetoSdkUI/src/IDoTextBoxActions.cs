using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// TextBox Actions interface.
    /// Allows Commands and Controls to take action against a TextBox.
    /// Does not need to be implemented by all Controls.
    /// This interface allows you to pass a TextBox around your command stack.
    /// </summary>
    public interface IDoTextBoxActions
    {
        /// <summary>
        /// Performs an Undo action.
        /// </summary>
        Action UndoAction { get; }
        /// <summary>
        /// Performs an Cut action.
        /// </summary>
        Action CutAction { get; }
        /// <summary>
        /// Performs an Copy action.
        /// </summary>
        Action CopyAction { get; }
        /// <summary>
        /// Performs an Paste action.
        /// </summary>
        Action PasteAction { get; }
        /// <summary>
        /// Performs an OnClear action.
        /// </summary>
        Action ClearAction { get; }
        /// <summary>
        /// Performs an SelectAll action.
        /// </summary>
        Action SelectAllAction { get; }
    }
}
