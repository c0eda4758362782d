// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.TextArea: the editing surface with its
// caret, selection, text view and left margins.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea : Control
    {
        private Selection _selection;

        public TextArea() : this(new TextDocument()) { }

        public TextArea(TextDocument document)
        {
            Document = document;
            Caret = new Caret(this);
            TextView = new TextView(document);
            _selection = Selection.Create(this, 0, 0);
        }

        public TextDocument Document { get; }
        public Caret Caret { get; }
        public TextView TextView { get; }
        public ObservableCollection<UIElement> LeftMargins { get; } = new ObservableCollection<UIElement>();

        public event EventHandler SelectionChanged;

        public Selection Selection
        {
            get => _selection;
            set
            {
                // Null gives an empty selection at the caret, whereas AvalonEdit throws
                // ArgumentNullException.
                _selection = value ?? Selection.Create(this, Caret.Offset, Caret.Offset);
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal int OffsetOf(TextViewPosition p)
        {
            var line = Document.GetLineByNumber(Math.Max(1, Math.Min(p.Line, Document.LineCount)));
            return line.Offset + Math.Max(0, Math.Min(p.Column - 1, line.Length));
        }
    }
}
