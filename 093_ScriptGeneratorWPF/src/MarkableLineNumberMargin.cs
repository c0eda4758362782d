using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace ScriptGeneratorWPF
{
    public class MarkableLineNumberMargin : LineNumberMargin
    {
        // Tracks which lines are marked by number
        private readonly HashSet<int> markedLines = new HashSet<int>();

        /// <summary>
        /// Replaces every mark instead of merging, so the set mirrors the caller's list exactly.
        /// </summary>
        public void SetMarkedLines(IEnumerable<int> lineNumbers)
        {
            markedLines.Clear();
            foreach (int lineNumber in lineNumbers)
                markedLines.Add(lineNumber);
            this.InvalidateVisual();
        }

        public void ToggleMark(int lineNumber)
        {
            if (!markedLines.Remove(lineNumber))
                markedLines.Add(lineNumber);

            this.InvalidateVisual();
        }

        public IReadOnlyCollection<int> MarkedLines => markedLines;

        public void ClearAllMarks()
        {
            markedLines.Clear();
            this.InvalidateVisual();
        }

        public void SetMark(int lineNumber, bool marked)
        {
            // Redraws only when the Add or Remove actually changed the set.
            if (marked ? markedLines.Add(lineNumber) : markedLines.Remove(lineNumber))
                this.InvalidateVisual();
        }

        /// <summary>
        /// Returns ascending order; the hash set itself keeps none.
        /// </summary>
        public IEnumerable<int> GetMarkedLines() => markedLines.OrderBy(x => x);

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Ensure the TextView is valid and has document lines
            TextView textView = this.TextView;
            if (textView != null && textView.VisualLinesValid)
            {
                foreach (VisualLine visualLine in textView.VisualLines)
                {
                    // Marks match only the first document line of each visual line, so lines
                    // folded into it get no highlight.
                    int lineNumber = visualLine.FirstDocumentLine.LineNumber;

                    if (markedLines.Contains(lineNumber))
                    {
                        // Draw a red rectangle behind the line number
                        // Calculate Y coordinate based on the text line's position and the text view's scroll offset
                        double lineTop = visualLine.GetTextLineVisualYPosition(visualLine.TextLines[0], VisualYPosition.LineTop) - textView.VerticalOffset;

                        drawingContext.DrawRectangle(
                            Brushes.Red,
                            null, // No border
                            new System.Windows.Rect(0, lineTop, this.RenderSize.Width, visualLine.Height)
                        );
                    }
                }
            }

            // Call the base implementation to draw the actual line number text over the red rectangle
            base.OnRender(drawingContext);
        }
    }
}
