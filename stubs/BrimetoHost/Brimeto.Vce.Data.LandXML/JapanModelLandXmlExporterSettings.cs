// Stand-in for Brimeto.Vce.Data.LandXML.JapanModelLandXmlExporterSettings of the host application's SDK: what the Japanese LandXML export writes.
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.LandXML
{
    public class JapanModelLandXmlExporterSettings : IExporterSettings
    {
        public enum DorsatraExportTypes
        {
            Road,
            Surface,
        }

        public enum Versions
        {
            WNI_1_2,
            WNI_4_0,
        }

        public DorsatraExportTypes DorsatraExportType { get; set; }
        public Versions ExportVersion { get; set; } = Versions.WNI_4_0;

        /// <summary>The distance between exported cross sections (metres).</summary>
        public double CrossSectionStationInterval { get; set; } = 20.0;

        /// <summary>Puts every setting back to its default.</summary>
        public void SetDefaultValues(IProject project)
        {
            DorsatraExportType = DorsatraExportTypes.Road;
            ExportVersion = Versions.WNI_4_0;
            CrossSectionStationInterval = 20.0;
        }
    }
}
