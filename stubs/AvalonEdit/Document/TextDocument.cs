// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Document.TextDocument: the text with its lines
// (split at \r\n, \n or \r), edits, and change notification.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ICSharpCode.AvalonEdit.Document
{
    public sealed class TextDocument : INotifyPropertyChanged
    {
        private string _text = "";
        private List<DocumentLine> _lines;

        public TextDocument() { Split(); }
        public TextDocument(string text) { _text = text ?? ""; Split(); }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler TextChanged;

        public string Text
        {
            get => _text;
            set => Replace(0, _text.Length, value ?? "");
        }

        public int TextLength => _text.Length;
        public int LineCount => _lines.Count;
        public IList<DocumentLine> Lines => _lines.AsReadOnly();

        public DocumentLine GetLineByNumber(int number)
        {
            if (number < 1 || number > _lines.Count) throw new ArgumentOutOfRangeException(nameof(number));
            return _lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            if (offset < 0 || offset > _text.Length) throw new ArgumentOutOfRangeException(nameof(offset));
            for (int i = _lines.Count - 1; i >= 0; i--)
                if (_lines[i].Offset <= offset) return _lines[i];
            return _lines[0];
        }

        public string GetText(int offset, int length) => _text.Substring(offset, length);
        public string GetText(DocumentLine line) => _text.Substring(line.Offset, line.Length);

        public void Insert(int offset, string text) => Replace(offset, 0, text);
        public void Remove(int offset, int length) => Replace(offset, length, "");

        public void Replace(int offset, int length, string text)
        {
            if (offset < 0 || offset > _text.Length) throw new ArgumentOutOfRangeException(nameof(offset));
            if (length < 0 || offset + length > _text.Length) throw new ArgumentOutOfRangeException(nameof(length));
            var oldCount = _lines.Count;
            _text = _text.Substring(0, offset) + (text ?? "") + _text.Substring(offset + length);
            // Every edit makes all new DocumentLine objects, so lines taken earlier no longer
            // belong to the document. AvalonEdit keeps unaffected lines and updates them.
            Split();
            TextChanged?.Invoke(this, EventArgs.Empty);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
            if (oldCount != _lines.Count) PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LineCount)));
        }

        private void Split()
        {
            var lines = new List<DocumentLine>();
            int start = 0, i = 0;
            while (i < _text.Length)
            {
                var c = _text[i];
                if (c == '\r' || c == '\n')
                {
                    var delim = c == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n' ? 2 : 1;
                    lines.Add(new DocumentLine(lines.Count + 1, start, i - start, delim));
                    i += delim;
                    start = i;
                }
                else i++;
            }
            lines.Add(new DocumentLine(lines.Count + 1, start, _text.Length - start, 0));
            _lines = lines;
        }
    }
}
