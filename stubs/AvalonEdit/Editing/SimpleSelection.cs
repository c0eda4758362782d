// Stand-in for AvalonEdit's simple (one range) selection.
using System;

namespace ICSharpCode.AvalonEdit.Editing
{
    internal sealed class SimpleSelection : Selection
    {
        private readonly int _start;
        private readonly int _end;

        internal SimpleSelection(TextArea textArea, int startOffset, int endOffset) : base(textArea)
        {
            _start = Math.Min(startOffset, endOffset);
            _end = Math.Max(startOffset, endOffset);
        }

        public override bool IsEmpty => _start == _end;

        public override string GetText() => TextArea.Document.GetText(_start, _end - _start);

        public override void ReplaceSelectionWithText(string newText)
        {
            TextArea.Document.Replace(_start, _end - _start, newText);
            // Null text edits the document and then throws here, whereas AvalonEdit rejects it
            // first.
            TextArea.Caret.Offset = _start + newText.Length;
            TextArea.Selection = Create(TextArea, TextArea.Caret.Offset, TextArea.Caret.Offset);
        }
    }
}
