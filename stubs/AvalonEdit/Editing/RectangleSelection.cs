// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.RectangleSelection: a block of the same
// columns over a range of lines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ICSharpCode.AvalonEdit.Editing
{
    public sealed class RectangleSelection : Selection
    {
        private readonly int _topLine, _bottomLine, _leftColumn, _rightColumn;

        public RectangleSelection(TextArea textArea, TextViewPosition start, TextViewPosition end) : base(textArea)
        {
            _topLine = Math.Min(start.Line, end.Line);
            _bottomLine = Math.Max(start.Line, end.Line);
            _leftColumn = Math.Min(start.Column, end.Column);
            _rightColumn = Math.Max(start.Column, end.Column);
        }

        public override bool IsEmpty => _leftColumn == _rightColumn;

        /// <summary>The (offset, length) of each line's part, columns beyond a line's end cut off.</summary>
        private IEnumerable<(int offset, int length)> Segments()
        {
            var doc = TextArea.Document;
            for (int n = _topLine; n <= Math.Min(_bottomLine, doc.LineCount); n++)
            {
                var line = doc.GetLineByNumber(n);
                var from = Math.Min(_leftColumn - 1, line.Length);
                var to = Math.Min(_rightColumn - 1, line.Length);
                yield return (line.Offset + from, to - from);
            }
        }

        public override string GetText()
            => string.Join(Environment.NewLine, Segments().Select(s => TextArea.Document.GetText(s.offset, s.length)));

        public override void ReplaceSelectionWithText(string newText)
        {
            // The same text replaces the block on every line, last line first so offsets hold.
            foreach (var s in Segments().Reverse().ToList()) TextArea.Document.Replace(s.offset, s.length, newText);
        }
    }
}
