// Stand-in for Brimeto.Vce.Data.DWG.DxfExporter of the host application's SDK, plain: no drawing library is here, so it
// writes a minimal DXF file (an empty entities section) whose comments list the members it was handed.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.DWG
{
    public class DxfExporter : ACadExporter
    {
        public class DxfExportSettings : ACadExportSettings
        {
            public DwgWriter.DxfVersions Version { get; set; } = DwgWriter.DxfVersions.dxf_2018;

            public override void SetDefaultValues(IProject project)
            {
                base.SetDefaultValues(project);
                Version = DwgWriter.DxfVersions.dxf_2018;
            }
        }

        public DxfExporter()
        {
            Settings = new DxfExportSettings();
        }

        public override string DefaultFileExtension => ".dxf";

        public override void Export(IProject project, IExportInputData inputData, string fileName)
        {
            var lines = new List<string> { "999", "DXF version " + ((DxfExportSettings)Settings).Version, "0", "SECTION", "2", "ENTITIES" };
            foreach (ISnapIn member in inputData.Selection.Cast<ISnapIn>())
            {
                lines.Add("999");
                lines.Add(member.SerialNumber + " " + member.GetType().Name);
            }
            lines.AddRange(new[] { "0", "ENDSEC", "0", "EOF" });
            File.WriteAllLines(fileName, lines);
            OnProgress(100, fileName);
        }
    }
}
