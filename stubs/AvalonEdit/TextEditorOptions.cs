// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.TextEditorOptions: display switches of the editor.
namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        public bool ShowEndOfLine { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowTabs { get; set; }
        public int IndentationSize { get; set; } = 4;
        public bool ConvertTabsToSpaces { get; set; }
    }
}
