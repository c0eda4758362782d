/*
 * Maps ten slots to line numbers and, after each toggle, hands the margin every filled slot's line
 * to highlight.
 */
using System.Collections.Generic;
using System.Linq;


namespace ScriptGeneratorWPF
{
    public class EditorMarkContext
    {
        public const int SlotCount = 10;

        public MarkableLineNumberMargin Margin { get; }

        // One line number per slot; -1 means the slot is empty
        public List<int> LineMarks { get; } = Enumerable.Repeat(-1, SlotCount).ToList();

        public EditorMarkContext(MarkableLineNumberMargin margin)
        {
            Margin = margin;
        }

        public void ToggleMark(int setIndex, int lineNumber)
        {
            // The same line clears the slot to -1, while another line replaces it: a slot holding
            // 12 becomes 40 when 40 is toggled.
            LineMarks[setIndex] = LineMarks[setIndex] == lineNumber ? -1 : lineNumber;
            SyncMarginFromMarks();
        }

        private void SyncMarginFromMarks()
        {
            IEnumerable<int> lineNumbers = LineMarks.Where(n => n != -1);
            Margin.SetMarkedLines(lineNumbers);
        }
    }
}
