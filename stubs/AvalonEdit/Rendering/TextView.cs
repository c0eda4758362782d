// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Rendering.TextView: lays the lines out at a
// fixed line height and character width, and maps points to positions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public class TextView : FrameworkElement
    {
        public const double LineHeight = 16.0;
        public const double CharWidth = 8.0;

        private readonly TextDocument _document;

        internal TextView(TextDocument document) { _document = document; }

        public double VerticalOffset { get; private set; }
        public Vector ScrollOffset => new Vector(0, VerticalOffset);
        public bool VisualLinesValid => true;
        public double DefaultLineHeight => LineHeight;

        public IList<VisualLine> VisualLines
            => _document.Lines.Select(l => new VisualLine(l, (l.LineNumber - 1) * LineHeight, LineHeight)).ToList();

        /// <summary>The line and column under a point of the document's visual space, or null past the text.</summary>
        public TextViewPosition? GetPosition(Point visualPosition)
        {
            var lineNumber = (int)Math.Floor(visualPosition.Y / LineHeight) + 1;
            if (lineNumber < 1 || lineNumber > _document.LineCount) return null;
            var line = _document.GetLineByNumber(lineNumber);
            var column = (int)Math.Round(Math.Max(0, visualPosition.X) / CharWidth) + 1;
            return new TextViewPosition(lineNumber, Math.Min(column, line.Length + 1));
        }

        internal void ScrollToLine(int line)
        {
            VerticalOffset = Math.Max(0, (Math.Max(1, Math.Min(line, _document.LineCount)) - 1) * LineHeight);
        }
    }
}
