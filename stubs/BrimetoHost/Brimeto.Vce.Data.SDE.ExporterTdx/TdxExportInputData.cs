// Stand-in for Brimeto.Vce.Data.SDE.ExporterTdx.TdxExportInputData of the host application's SDK (the host's TDX exporter):
// what the TDX export settings panel hands the exporter: the export mode chosen, with the names and descriptions of the modes.
using System.Collections.Generic;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.SDE.ExporterTdx
{
    public class TdxExportInputData : ExportInputData
    {
        public TdxExportInputData(ExportMode mode)
        {
            Mode = mode;
        }

        public ExportMode Mode { get; }

        /// <summary>The name shown for each export mode.</summary>
        public static Dictionary<ExportMode, string> GetExportNameDictionary()
        {
            return new Dictionary<ExportMode, string>
            {
                { ExportMode.ScansOnly, "Scans only" },
                { ExportMode.ScansAndPoints, "Scans and points" },
            };
        }

        /// <summary>What each export mode writes.</summary>
        public static Dictionary<ExportMode, string> GetExportDetailDictionary()
        {
            return new Dictionary<ExportMode, string>
            {
                { ExportMode.ScansOnly, "Writes the scan stations and their scans." },
                { ExportMode.ScansAndPoints, "Writes the scan stations, their scans and the points of the scans." },
            };
        }
    }
}
