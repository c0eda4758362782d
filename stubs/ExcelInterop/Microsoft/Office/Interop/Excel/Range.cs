// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Range: a block of cells. A single cell's Value is its value; a block's is a 2-D array from 1.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly bool _rowsView;
        private readonly bool _columnsView;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount, bool rowsView = false, bool columnsView = false)
        {
            if (row < 1 || column < 1 || rowCount < 1 || columnCount < 1) throw new ArgumentException("bad range");
            Sheet = sheet;
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
            _rowsView = rowsView;
            _columnsView = columnsView;
            Resize = new ResizeAccessor(this);
        }

        internal Worksheet Sheet { get; }
        public int Row { get; }
        public int Column { get; }
        internal int RowCount { get; }
        internal int ColumnCount { get; }

        public ResizeAccessor Resize { get; }
        public Range Rows => new Range(Sheet, Row, Column, RowCount, ColumnCount, rowsView: true);
        public Range Columns => new Range(Sheet, Row, Column, RowCount, ColumnCount, columnsView: true);
        public int Count => _rowsView ? RowCount : _columnsView ? ColumnCount : RowCount * ColumnCount;

        public object Value
        {
            get
            {
                if (RowCount == 1 && ColumnCount == 1) return Sheet.GetCell(Row, Column);
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
                for (int r = 0; r < RowCount; r++)
                    for (int c = 0; c < ColumnCount; c++)
                        values[r + 1, c + 1] = Sheet.GetCell(Row + r, Column + c);
                return values;
            }
            set
            {
                if (value is object[,] array)
                {
                    int r0 = array.GetLowerBound(0), c0 = array.GetLowerBound(1);
                    // A smaller array leaves the extra cells unchanged; Excel fills them with
                    // #N/A.
                    for (int r = 0; r < RowCount && r < array.GetLength(0); r++)
                        for (int c = 0; c < ColumnCount && c < array.GetLength(1); c++)
                            Sheet.SetCell(Row + r, Column + c, array[r0 + r, c0 + c]);
                    return;
                }
                for (int r = 0; r < RowCount; r++)
                    for (int c = 0; c < ColumnCount; c++)
                        Sheet.SetCell(Row + r, Column + c, value);
            }
        }

        /// <summary>"B3" or "A1:C4".</summary>
        internal static Range Parse(Worksheet sheet, string reference)
        {
            var parts = reference.Split(':');
            var a = ParseCell(parts[0]);
            var b = parts.Length > 1 ? ParseCell(parts[1]) : a;
            // A reversed reference like C4:A1 throws here; Excel reads it as A1:C4.
            return new Range(sheet, a.Item1, a.Item2, b.Item1 - a.Item1 + 1, b.Item2 - a.Item2 + 1);
        }

        private static Tuple<int, int> ParseCell(string cell)
        {
            var m = Regex.Match(cell.Replace("$", "").Trim(), "^([A-Za-z]+)([0-9]+)$");
            if (!m.Success) throw new ArgumentException("bad cell reference " + cell);
            int col = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + (ch - 'A' + 1);
            return Tuple.Create(int.Parse(m.Groups[2].Value), col);
        }
        internal CellFormat FirstFormat => Sheet.FormatAt(Row, Column);

        /// <summary>The formats of the range's cells; whole columns or rows touch only the cells already formatted.</summary>
        internal System.Collections.Generic.IEnumerable<CellFormat> Formats()
        {
            if ((long)RowCount * ColumnCount > 100000)
            {
                foreach (var kv in new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Tuple<int, int>, CellFormat>>(Sheet.CellFormats))
                    if (kv.Key.Item1 >= Row && kv.Key.Item1 < Row + RowCount && kv.Key.Item2 >= Column && kv.Key.Item2 < Column + ColumnCount)
                        yield return kv.Value;
                yield break;
            }
            for (int r = Row; r < Row + RowCount; r++)
                for (int c = Column; c < Column + ColumnCount; c++)
                    yield return Sheet.FormatAt(r, c);
        }

        internal void SetAllFormats(Action<CellFormat> set)
        {
            foreach (var f in Formats())
                set(f);
        }

        /// <summary>The value, as a variant (the same cells as <see cref="Value"/>).</summary>
        public dynamic Value2
        {
            get => Value;
            set => Value = value;
        }

        public dynamic NumberFormat
        {
            get => FirstFormat.NumberFormat;
            set => SetAllFormats(f => f.NumberFormat = value);
        }

        public dynamic HorizontalAlignment
        {
            get => FirstFormat.HorizontalAlignment;
            set => SetAllFormats(f => f.HorizontalAlignment = value);
        }

        public dynamic IndentLevel
        {
            get => FirstFormat.IndentLevel;
            set => SetAllFormats(f => f.IndentLevel = value);
        }

        public dynamic WrapText
        {
            get => FirstFormat.WrapText;
            set => SetAllFormats(f => f.WrapText = value);
        }

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        public Range EntireColumn => new Range(Sheet, 1, Column, Worksheet.MaxRows, ColumnCount);

        public void Merge(object across = null)
        {
            // Across is ignored; Excel merges each row separately when it is true.
            Sheet.MergedAreas.RemoveAll(m => m.Row >= Row && m.Row + m.RowCount <= Row + RowCount && m.Column >= Column && m.Column + m.ColumnCount <= Column + ColumnCount);
            Sheet.MergedAreas.Add(this);
        }

        /// <summary>Column widths are not kept; nothing to fit.</summary>
        public dynamic AutoFit() => true;

        public dynamic AutoFilter(object field, object criteria1, XlAutoFilterOperator @operator, object criteria2, object visibleDropDown)
        {
            // Criteria are ignored; Excel would also hide the rows that fail them.
            Sheet.AutoFilterRange = this;
            return true;
        }
    }
}
