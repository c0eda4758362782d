/*
 * Holds a text box's undo, cut, copy, paste, clear and select-all actions; they are get-only and
 * never assigned here, so each reads as null.
 */
using System;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class TextBoxActionsFake : IDoTextBoxActions
    {
        public Action UndoAction { get; }
        public Action CutAction { get; }
        public Action CopyAction { get; }
        public Action PasteAction { get; }
        public Action ClearAction { get; }
        public Action SelectAllAction { get; }
    }
}
