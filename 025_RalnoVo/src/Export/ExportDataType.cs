/*
 * Defines the five supported export formats as shared static instances and looks one up by
 * extension. Each instance carries a name, a dotted extension and a work-file count of 2. Equality
 * compares names ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoVo.Export
{
    /// <summary>
    /// Export Type
    /// </summary>
    public class ExportDataType
    {
        public string Name { get; private set; }

        /// <summary>
        /// File Extension with a dot: {".dwg", ".dxf", ".jww", ".sfc", ".p21"} - {.dwg, .dxf, .jww, .sfc, .p21}
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// WorkData path count
        /// </summary>
        public int WorkDataCount { get; private set; }

        /// <summary>
        /// Returns null when no format has the given extension; the callers in LayoutExporter check
        /// for that.
        /// </summary>
        public static ExportDataType Get(string extension)
        {
            return _availableDataTypes.FirstOrDefault(o => StringExtension.IsEqualTo(o.Extension, extension));
        }

        public static ExportDataType DWG = new ExportDataType() { Name = "dwg", Extension = ".dwg", WorkDataCount = 2 };
        public static ExportDataType DXF = new ExportDataType() { Name = "dxf", Extension = ".dxf", WorkDataCount = 2 };
        public static ExportDataType JWW = new ExportDataType() { Name = "jww", Extension = ".jww", WorkDataCount = 2 };
        public static ExportDataType SFC = new ExportDataType() { Name = "sfc", Extension = ".sfc", WorkDataCount = 2 };
        public static ExportDataType P21 = new ExportDataType() { Name = "p21", Extension = ".p21", WorkDataCount = 2 };

        /// <summary>
        /// Declared after the five instances because static initializers run in textual order.
        /// Placed above them, the list would hold nulls.
        /// </summary>
        static List<ExportDataType> _availableDataTypes = new List<ExportDataType>() { DWG, DXF, JWW, SFC, P21 };

        public override bool Equals(object obj)
        {
            ExportDataType other = obj as ExportDataType;
            if (other == null) { return false; }
            // Null or non-ExportDataType arguments compare unequal.
            return this.Name.Equals(other.Name, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
