/*
 * Holds a fixed, ordered table of drawing versions that serves two callers: the save-dialog filter
 * string and the name-to-DwgVersion lookup. The table lists seven DWG entries followed by seven
 * DXF entries. Each entry's position equals the 1-based filter index the dialog reports minus one,
 * so GetNameAt can turn a chosen filter back into a version name. Names repeat between the DWG and
 * DXF halves, and each repeated name maps to the same DwgVersion.
 */
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;

namespace RalnoVo.Export
{
    /// <summary>
    /// DWG/DXFのバージョンリスト。
    /// </summary>
    internal static class DrawingVersion
    {
        public static int Count => _list.Count;

        /// <summary>
        /// Matches Name ignoring case and takes the first hit, which for a repeated name is the DWG
        /// entry. An unknown or null name falls back to AC1027, the same version the "2013" entries
        /// use.
        /// </summary>
        public static DwgVersion Get(string name)
        {
            return _list.FirstOrDefault(o => o.Name.Equals(name, System.StringComparison.OrdinalIgnoreCase))?.Version ?? DwgVersion.AC1027;
        }

        public static bool Contains(string name)
        {
            return _list.Any(o => o.Name.Equals(name, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Index 8, for example, yields the DXF "2013" entry. A negative index, or one of 14 or
        /// more, falls back to entry 1.
        /// </summary>
        public static string GetNameAt(int index)
        {
            if (index < 0 || _list.Count <= index)
            {
                return _list[1].Name; // return the default name: 2013
            }
            return _list[index].Name;
        }

        /// <summary>
        /// Builds description|pattern pairs joined by '|', the format SaveFileDialog.Filter
        /// expects, in list order.
        /// </summary>
        public static string FileFilters => string.Join("|", _list.Select(o => $"{o.DisplayText}|{o.FilenameFormat}"));

        private class DrawingVersionItem
        {
            public string Name { get; private set; }
            public string DisplayText { get; private set; }
            public DwgVersion Version { get; private set; }
            public string FilenameFormat { get; private set; }
            public DrawingVersionItem(string name, string displayText, DwgVersion version, string format)
            {
                this.Name = name;
                this.DisplayText = displayText;
                this.Version = version;
                this.FilenameFormat = format;
            }
        }
        /// <summary>
        /// Order matters: the dialog's FilterIndex and GetNameAt both depend on it. Moving the DWG
        /// "2013" entry away from index 1 would also change what the out-of-range fallback returns.
        /// </summary>
        static List<DrawingVersionItem> _list = new List<DrawingVersionItem>() {
            new DrawingVersionItem("2018", "DWG ファイル (AutoCAD 2018)", DwgVersion.AC1032, "*.dwg"),
            new DrawingVersionItem("2013", "DWG ファイル (AutoCAD 2013)", DwgVersion.AC1027, "*.dwg"),
            new DrawingVersionItem("2010", "DWG ファイル (AutoCAD 2010)", DwgVersion.AC1024, "*.dwg"),
            new DrawingVersionItem("2007", "DWG ファイル (AutoCAD 2007)", DwgVersion.AC1021, "*.dwg"),
            new DrawingVersionItem("2004", "DWG ファイル (AutoCAD 2004)", DwgVersion.AC1018, "*.dwg"),
            new DrawingVersionItem("2000", "DWG ファイル (AutoCAD 2000)", DwgVersion.AC1015, "*.dwg"),
            new DrawingVersionItem("R14", "DWG ファイル (AutoCAD R14)", DwgVersion.AC1014, "*.dwg"),
            new DrawingVersionItem("2018", "DXF ファイル (AutoCAD 2018)", DwgVersion.AC1032, "*.dxf"), // AC1032
            new DrawingVersionItem("2013", "DXF ファイル (AutoCAD 2013)", DwgVersion.AC1027, "*.dxf"), // AC1027
            new DrawingVersionItem("2010", "DXF ファイル (AutoCAD 2010)", DwgVersion.AC1024, "*.dxf"), // AC1024
            new DrawingVersionItem("2007", "DXF ファイル (AutoCAD 2007)", DwgVersion.AC1021, "*.dxf"), // AC1021
            new DrawingVersionItem("2004", "DXF ファイル (AutoCAD 2004)", DwgVersion.AC1018, "*.dxf"), // AC1018
            new DrawingVersionItem("2000", "DXF ファイル (AutoCAD 2000)", DwgVersion.AC1015, "*.dxf"), // AC1015
            new DrawingVersionItem("R12", "DXF ファイル (AutoCAD R12)", DwgVersion.AC1009, "*.dxf"), // AC1009
        };
    }
}
