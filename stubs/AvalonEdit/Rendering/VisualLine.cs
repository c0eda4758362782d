// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.VisualLine: one document line as laid
// out in the view, at a fixed line height.
using System.Collections.Generic;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public sealed class VisualLine
    {
        internal VisualLine(DocumentLine line, double top, double height)
        {
            FirstDocumentLine = line;
            VisualTop = top;
            Height = height;
            TextLines = new List<object> { line };
        }

        public DocumentLine FirstDocumentLine { get; }
        public double VisualTop { get; }
        public double Height { get; }
        public IList<object> TextLines { get; }

        public double GetTextLineVisualYPosition(object textLine, VisualYPosition yPositionMode)
        {
            switch (yPositionMode)
            {
                case VisualYPosition.LineBottom:
                case VisualYPosition.TextBottom:
                    return VisualTop + Height;
                case VisualYPosition.LineMiddle:
                case VisualYPosition.TextMiddle:
                    return VisualTop + Height / 2;
                // Baseline gives the top here, whereas AvalonEdit places the baseline below it.
                default:
                    return VisualTop;
            }
        }
    }
}
