// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.Caret: the insertion point.
using System;

namespace ICSharpCode.AvalonEdit.Editing
{
    public sealed class Caret
    {
        private readonly TextArea _area;
        private int _offset;

        internal Caret(TextArea area) { _area = area; }

        public event EventHandler PositionChanged;

        public int Offset
        {
            get => _offset;
            set
            {
                _offset = Math.Max(0, Math.Min(value, _area.Document.TextLength));
                // Raised even when the offset does not change, unlike AvalonEdit's caret.
                PositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Line => _area.Document.GetLineByOffset(_offset).LineNumber;
        public int Column => _offset - _area.Document.GetLineByOffset(_offset).Offset + 1;

        public TextViewPosition Position
        {
            get => new TextViewPosition(Line, Column);
            set => Offset = _area.OffsetOf(value);
        }

        public void BringCaretToView() => _area.TextView.ScrollToLine(Line);
    }
}
