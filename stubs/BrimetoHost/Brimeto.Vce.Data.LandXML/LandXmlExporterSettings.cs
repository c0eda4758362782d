// Stand-in for Brimeto.Vce.Data.LandXML.LandXmlExporterSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.LandXML
{
    /// <summary>The host's LandXML exporter settings.</summary>
    public class LandXmlExporterSettings : IExporterSettings
    {
        public enum SurfaceExportType
        {
            Default,
            PointCode
        }

        public SurfaceExportType SurfaceDescription { get; set; }
    }
}
