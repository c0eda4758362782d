// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.Selection: the selected text.
namespace ICSharpCode.AvalonEdit.Editing
{
    public abstract class Selection
    {
        protected Selection(TextArea textArea) { TextArea = textArea; }

        protected TextArea TextArea { get; }

        public abstract bool IsEmpty { get; }

        public abstract string GetText();

        public abstract void ReplaceSelectionWithText(string newText);

        public static Selection Create(TextArea textArea, int startOffset, int endOffset)
            => new SimpleSelection(textArea, startOffset, endOffset);
    }
}
