// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.TextViewPosition: a line and column (both from 1).
namespace ICSharpCode.AvalonEdit
{
    public struct TextViewPosition
    {
        public TextViewPosition(int line, int column) { Line = line; Column = column; VisualColumn = column - 1; }

        public int Line { get; set; }
        public int Column { get; set; }
        public int VisualColumn { get; set; }
    }
}
