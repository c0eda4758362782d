// Stand-in for Brimeto.Vce.Data.DWG.DwgExporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>The host's drawing exporter, plain: no drawing library is here, so it writes the list of members it was given.</summary>
    public class DwgExporter : ACadExporter
    {
        public class DwgExportSettings : IExporterSettings
        {
            public DwgWriter.DwgVersions Version { get; set; } = DwgWriter.DwgVersions.ACAD24;

            /// <summary>The drawing file, its units, the names layers get before and after theirs, the decimals kept, and whether blocks are exploded, points converted and lines flattened.</summary>
            public string FileName { get; set; }
            public Brimeto.Vce.Interfaces.Units.LinearType ExportUnit { get; set; } = Brimeto.Vce.Interfaces.Units.LinearType.Meter;
            public string LayerPrefix { get; set; } = string.Empty;
            public string LayerPostfix { get; set; } = string.Empty;
            public DWGDecimalPrecisionEnum DecimalPrecision { get; set; } = DWGDecimalPrecisionEnum.Six;
            public bool ExplodeBlock { get; set; }
            public bool ConvertPoint { get; set; }
            public bool Export2DLinework { get; set; }
        }

        public override IExporterSettings Settings { get; set; } = new DwgExportSettings();

        public void Export(IProject project, ISnapIn[] members, string fileName, bool showProgress)
        {
            File.WriteAllLines(fileName, members.Select(m => m.SerialNumber + " " + m.GetType().Name));
        }

        public void Export(IProject project, System.Collections.Generic.IEnumerable<ISnapIn> members, string fileName, bool showProgress)
            => Export(project, members.ToArray(), fileName, showProgress);

        public override string DefaultFileExtension => ".dwg";

        /// <summary>Writes the members chosen (their list, as above).</summary>
        public override void Export(IProject project, IExportInputData inputData, string fileName)
        {
            Export(project, inputData.Selection.Cast<ISnapIn>(), fileName, false);
            OnProgress(100, fileName);
        }
    }
}
