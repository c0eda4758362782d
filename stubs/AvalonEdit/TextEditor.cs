// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.TextEditor: a plain WPF control holding a
// TextDocument, with caret, selection, undo history, modified flag and saving.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : Control
    {
        private readonly Stack<string> _undo = new Stack<string>();
        private readonly Stack<string> _redo = new Stack<string>();
        private string _lastText = "";
        private bool _undoing;
        private bool _showLineNumbers;

        public TextEditor()
        {
            TextArea = new TextArea(new TextDocument());
            Document.TextChanged += (s, e) =>
            {
                if (!_undoing)
                {
                    _undo.Push(_lastText);
                    _redo.Clear();
                }
                _lastText = Document.Text;
                // Stays true even when undo returns to the saved text, whereas AvalonEdit clears
                // it there.
                IsModified = true;
                if (TextArea.Caret.Offset > Document.TextLength) TextArea.Caret.Offset = Document.TextLength;
                TextChanged?.Invoke(this, System.EventArgs.Empty);
            };
        }

        public event System.EventHandler TextChanged;

        public TextArea TextArea { get; }
        public TextDocument Document => TextArea.Document;
        public TextEditorOptions Options { get; } = new TextEditorOptions();
        public IHighlightingDefinition SyntaxHighlighting { get; set; }
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool IsModified { get; set; }
        public bool IsReadOnly { get; set; }
        public int LineCount => Document.LineCount;

        public string Text
        {
            get => Document.Text;
            // Keeps the undo history and the caret, whereas AvalonEdit's Text setter clears undo
            // and moves the caret to 0.
            set => Document.Text = value;
        }

        public int CaretOffset
        {
            get => TextArea.Caret.Offset;
            set => TextArea.Caret.Offset = value;
        }

        public string SelectedText
        {
            get => TextArea.Selection.GetText();
            set
            {
                // Null becomes empty text, whereas AvalonEdit throws on null and keeps the
                // inserted text selected.
                var sel = TextArea.Selection;
                if (sel.IsEmpty) Document.Insert(CaretOffset, value ?? "");
                else sel.ReplaceSelectionWithText(value ?? "");
            }
        }

        /// <summary>A LineNumberMargin is in TextArea.LeftMargins while this is true.</summary>
        public bool ShowLineNumbers
        {
            get => _showLineNumbers;
            set
            {
                if (_showLineNumbers == value) return;
                _showLineNumbers = value;
                if (value) TextArea.LeftMargins.Insert(0, new LineNumberMargin { TextView = TextArea.TextView });
                else
                    for (int i = TextArea.LeftMargins.Count - 1; i >= 0; i--)
                        if (TextArea.LeftMargins[i] is LineNumberMargin) TextArea.LeftMargins.RemoveAt(i);
            }
        }

        public bool CanUndo => _undo.Count > 0;
        public bool CanRedo => _redo.Count > 0;

        public bool Undo()
        {
            if (!CanUndo) return false;
            _redo.Push(Document.Text);
            Restore(_undo.Pop());
            return true;
        }

        public bool Redo()
        {
            if (!CanRedo) return false;
            _undo.Push(Document.Text);
            Restore(_redo.Pop());
            return true;
        }

        private void Restore(string text)
        {
            _undoing = true;
            try { Document.Text = text; }
            finally { _undoing = false; }
        }

        public void Clear() => Text = "";

        public void Copy()
        {
            if (!TextArea.Selection.IsEmpty) System.Windows.Clipboard.SetText(SelectedText);
        }

        public void Cut()
        {
            if (TextArea.Selection.IsEmpty) return;
            Copy();
            Delete();
        }

        public void Paste()
        {
            if (System.Windows.Clipboard.ContainsText()) SelectedText = System.Windows.Clipboard.GetText();
        }

        public void Delete()
        {
            if (!TextArea.Selection.IsEmpty) TextArea.Selection.ReplaceSelectionWithText("");
        }

        public void SelectAll() => TextArea.Selection = Selection.Create(TextArea, 0, Document.TextLength);

        public void ScrollToLine(int line) => TextArea.TextView.ScrollToLine(line);

        public void Load(string fileName)
        {
            Text = File.ReadAllText(fileName, Encoding);
            IsModified = false;
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, Text, Encoding);
            IsModified = false;
        }

        public void Save(Stream stream)
        {
            var w = new StreamWriter(stream, Encoding);
            w.Write(Text);
            w.Flush();
            IsModified = false;
        }
    }
}
