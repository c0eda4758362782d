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
    public class DwgExporter
    {
        public class DwgExportSettings : IExporterSettings
        {
            public DwgWriter.DwgVersions Version { get; set; } = DwgWriter.DwgVersions.ACAD24;
        }

        public IExporterSettings Settings { get; set; } = new DwgExportSettings();

        public void Export(IProject project, ISnapIn[] members, string fileName, bool showProgress)
        {
            File.WriteAllLines(fileName, members.Select(m => m.SerialNumber + " " + m.GetType().Name));
        }
    }
}
