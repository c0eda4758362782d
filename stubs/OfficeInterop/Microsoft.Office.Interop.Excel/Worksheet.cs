// Stand-in for Microsoft.Office.Interop.Excel.Worksheet (Excel automation): a sheet of cells held in memory.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal readonly Dictionary<(int Row, int Column), Cell> CellMap = new Dictionary<(int Row, int Column), Cell>();
        internal readonly List<Range> MergedAreas = new List<Range>();

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            Range = new RangeAccessor(this);
        }

        public Workbook Parent { get; }

        public string Name { get; set; }

        public Tab Tab { get; } = new Tab();

        /// <summary><c>sheet.Range["A1", Type.Missing]</c>, <c>sheet.Range["A1", "C3"]</c> or <c>sheet.Range["A1:C3"]</c>.</summary>
        public RangeAccessor Range { get; }

        public Range get_Range(object cell1, object cell2 = null) => Range[cell1, cell2];

        /// <summary>All columns of the sheet.</summary>
        public Range Columns => new Range(this, 1, 1, A1Address.MaxRows, A1Address.MaxColumns);

        /// <summary>The range the sheet's auto filter was set on, or null.</summary>
        internal Range AutoFilterRange { get; set; }

        internal Cell CellAt(int row, int column)
        {
            if (!CellMap.TryGetValue((row, column), out Cell cell))
                CellMap[(row, column)] = cell = new Cell();
            return cell;
        }
    }
}
