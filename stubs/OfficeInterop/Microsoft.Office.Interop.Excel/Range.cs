// Stand-in for Microsoft.Office.Interop.Excel.Range (Excel automation, its variant members dynamic as embedded interop types give them): a block of cells of an in-memory sheet; setting a property sets it on every cell, reading gives the first cell's.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            Worksheet = sheet;
            Row = row1;
            Column = column1;
            LastRow = row2;
            LastColumn = column2;
        }

        public Worksheet Worksheet { get; }

        public int Row { get; }

        public int Column { get; }

        internal int LastRow { get; }

        internal int LastColumn { get; }

        internal Cell First => Worksheet.CellAt(Row, Column);

        internal IEnumerable<Cell> Cells()
        {
            // Whole columns or rows touch only the cells already written.
            if ((long)(LastRow - Row + 1) * (LastColumn - Column + 1) > 100000)
            {
                foreach (var kv in new List<KeyValuePair<(int Row, int Column), Cell>>(Worksheet.CellMap))
                    if (kv.Key.Row >= Row && kv.Key.Row <= LastRow && kv.Key.Column >= Column && kv.Key.Column <= LastColumn)
                        yield return kv.Value;
                yield break;
            }
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    yield return Worksheet.CellAt(r, c);
        }

        internal void SetAll(Action<Cell> set)
        {
            foreach (var cell in Cells())
                set(cell);
        }

        public dynamic Value2
        {
            get => First.Value;
            set => SetAll(c => c.Value = value);
        }

        public dynamic NumberFormat
        {
            get => First.NumberFormat;
            set => SetAll(c => c.NumberFormat = value);
        }

        public dynamic HorizontalAlignment
        {
            get => First.HorizontalAlignment;
            set => SetAll(c => c.HorizontalAlignment = value);
        }

        public dynamic IndentLevel
        {
            get => First.IndentLevel;
            set => SetAll(c => c.IndentLevel = value);
        }

        public dynamic WrapText
        {
            get => First.WrapText;
            set => SetAll(c => c.WrapText = value);
        }

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        public Range EntireColumn => new Range(Worksheet, 1, Column, A1Address.MaxRows, LastColumn);


        public void Merge(object across = null)
        {
            Worksheet.MergedAreas.RemoveAll(m => m.Row >= Row && m.LastRow <= LastRow && m.Column >= Column && m.LastColumn <= LastColumn);
            Worksheet.MergedAreas.Add(this);
        }

        /// <summary>Column widths are not kept; nothing to fit.</summary>
        public dynamic AutoFit() => true;

        public dynamic AutoFilter(object field, object criteria1, XlAutoFilterOperator @operator, object criteria2, object visibleDropDown)
        {
            Worksheet.AutoFilterRange = this;
            return true;
        }
    }
}
