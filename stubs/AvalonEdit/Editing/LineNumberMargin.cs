// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Editing.LineNumberMargin: draws the line numbers.
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class LineNumberMargin : AbstractMargin
    {
        protected override void OnRender(DrawingContext drawingContext)
        {
            var view = TextView;
            if (view == null) return;
            foreach (var line in view.VisualLines)
            {
                // Fixed font, size and gray, whereas AvalonEdit uses the editor's font.
                var text = new FormattedText(line.FirstDocumentLine.LineNumber.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight, new Typeface("Consolas"), 12, Brushes.Gray);
                drawingContext.DrawText(text, new Point(0, line.VisualTop - view.VerticalOffset));
            }
        }
    }
}
