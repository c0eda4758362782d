// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Worksheet: a sheet's cells, kept by row and column (from 1).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : _Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> CellValues = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Range = new RangeAccessor(this);
            Cells = new CellsAccessor(this);
        }

        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;
        internal readonly Dictionary<Tuple<int, int>, CellFormat> CellFormats = new Dictionary<Tuple<int, int>, CellFormat>();
        internal readonly List<Range> MergedAreas = new List<Range>();
        internal Range AutoFilterRange { get; set; }

        public string Name { get; set; }

        public Tab Tab { get; } = new Tab();

        /// <summary>All columns of the sheet.</summary>
        public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns);

        public Range get_Range(object cell1, object cell2 = null) => Range[cell1, cell2];

        internal CellFormat FormatAt(int row, int column)
        {
            var key = Tuple.Create(row, column);
            if (!CellFormats.TryGetValue(key, out var format))
                CellFormats[key] = format = new CellFormat();
            return format;
        }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;

        /// <summary>Range["A1"] or Range[cell1, cell2].</summary>
        public RangeAccessor Range { get; }

        /// <summary>Cells[row, column].</summary>
        public CellsAccessor Cells { get; }

        /// <summary>The block from A1 to the last row and column holding a value.</summary>
        public Range UsedRange
        {
            get
            {
                var keys = CellValues.Where(c => c.Value != null).Select(c => c.Key).ToList();
                int rows = keys.Count == 0 ? 1 : keys.Max(k => k.Item1);
                int cols = keys.Count == 0 ? 1 : keys.Max(k => k.Item2);
                // Always starts at A1 and counts only values; Excel's used range starts at the
                // first used cell and counts formatted cells.
                return new Range(this, 1, 1, rows, cols);
            }
        }

        internal object GetCell(int row, int col) => CellValues.TryGetValue(Tuple.Create(row, col), out var v) ? v : null;

        internal void SetCell(int row, int col, object value)
        {
            var key = Tuple.Create(row, col);
            if (value == null) CellValues.Remove(key); else CellValues[key] = value;
        }
    }
}
