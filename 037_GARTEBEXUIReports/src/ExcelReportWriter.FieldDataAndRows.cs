/*
 * Defines two small holders for template cell data and static helpers that edit rows in the
 * SheetData of the writer's mCurReportWsp worksheet. FieldData pairs a cell with a
 * copy-to-new-sheet flag, and ImageFieldData holds two cells, an expandable flag and a margin. The
 * helpers look rows up by RowIndex to copy a row to another index, delete a row and shift the
 * later rows up, or set a row's height.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Brimeto.Vce.Utils;
#pragma warning disable CA1416
namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Wraps the Open XML SDK and its bunch of nested & classes. 
    /// This class provides useful helper methods for writing to Excel Cells.
    /// </summary>
    internal partial class ExcelReportWriter : IDisposable
    {
        public class FieldData
        {
            public string Cell;
            public bool ShouldCopyToNewSheet;
            /// <summary>
            /// The one-argument constructor sets ShouldCopyToNewSheet to true.
            /// </summary>
            public FieldData(string cell)
            {
                Cell = cell;
                ShouldCopyToNewSheet = true;
            }
            public FieldData(string cell, bool shouldCopyToNewSheet)
            {
                Cell = cell;
                ShouldCopyToNewSheet = shouldCopyToNewSheet;
            }
        }

        public class ImageFieldData
        {
            public string Cell1;
            public string Cell2;
            public bool Expandable;
            public int Margin;
            /// <summary>
            /// Expandable defaults to false and Margin to 0.
            /// </summary>
            public ImageFieldData(string cell1, string cell2)
            {
                Cell1 = cell1;
                Cell2 = cell2;
                Expandable = false;
                Margin = 0;
            }
            public ImageFieldData(string cell1, string cell2, bool expandable, int margin = 0)
            {
                Cell1 = cell1;
                Cell2 = cell2;
                Expandable = expandable;
                Margin = margin;
            }
        }
        private static Regex rx = new Regex(@"\d");
        /// <summary>
        /// Deep-clones the source row, renumbers the clone to the target index and inserts it
        /// before the first row whose index is at least the target. For example, with target 5 and
        /// rows 3, 4 and 7, the clone goes in before row 7.
        /// </summary>
        public static bool ReplaceRow(ExcelReportWriter worksheetWriter, uint rowTargetIndex, uint rowSourceIndex)
        {
            SheetData sheetData = worksheetWriter.mCurReportWsp.Worksheet.GetFirstChild<SheetData>();
            Row row = sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex.Value.Equals(rowSourceIndex));
            Row cloned = (Row)row.CloneNode(true);
            cloned.RowIndex = rowTargetIndex;
            UpdateCells(cloned);
            Row refferenceRow = sheetData.Elements<Row>().FirstOrDefault(a => a.RowIndex.Value >= cloned.RowIndex.Value);
            uint refferenceRowIndex = refferenceRow.RowIndex.Value;

            refferenceRow.InsertBeforeSelf(cloned);

            // If a row already held the target index, the clone was inserted before it, so that
            // old row is dropped and the clone takes its place.
            if (refferenceRowIndex.Equals(cloned.RowIndex.Value))
            {
                refferenceRow.Remove();
            }

            return true;
        }

        public static bool RemoveRow(ExcelReportWriter w, uint rowDelete)
        {
            IEnumerable<Row> rows = ((SheetData)w.mCurReportWsp.Worksheet.GetFirstChild<SheetData>())
                .Elements<Row>()
                .Where(a => a.RowIndex >= rowDelete); // Get only the deleted row and the rows after it.
            // The row is captured before renumbering. For example, deleting 4 from rows 4, 5 and 6
            // renumbers them to 3, 4 and 5, then removes the original row 4, which is now numbered
            // 3.
            var row = rows.FirstOrDefault();

            rows.ForEach(r => { r.RowIndex -= 1; UpdateCells(r); }); // Decrement row indexes ALWAYS before deleting rows! Else you get duplicate rows.

            row.Remove();
            return true;
        }

        public static bool SetRowHeight(ExcelReportWriter w, int row, double height)
        {
            Row r = w.mCurReportWsp.Worksheet.GetFirstChild<SheetData>().Elements<Row>().FirstOrDefault(a => a.RowIndex.Value == row);

            // A missing row is left alone and the method still returns true. CustomHeight marks
            // the height as manually set.
            if (r != null)
            {
                r.Height = (DoubleValue)height;
                r.CustomHeight = true;
            }

            return true;
        }
    }
}
