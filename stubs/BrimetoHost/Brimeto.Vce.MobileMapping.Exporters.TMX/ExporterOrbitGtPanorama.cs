// Stand-in for Brimeto.Vce.MobileMapping.Exporters.TMX.ExporterOrbitGtPanorama of the host application's SDK: an exporter of mobile-mapping imagery that reads a
// mission's original mission database; when it can't find it, it asks its listeners to find it.
using System;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping.Exporters.TMX
{
    public class ExporterOrbitGtPanorama : IHaveBRAVIBEXDataSourceLink
    {
        public string MissionId { get; set; }

        public MobileMappingContainer MobileMappingContainer { get; set; }

        /// <summary>Raised, with the exporter as sender, when the mission's original mission database is not where the container says.</summary>
        public static event EventHandler OriginalBRAVIBEXDataSourceInvalidEvent;

        public void RaiseOriginalDataSourceInvalid() => OriginalBRAVIBEXDataSourceInvalidEvent?.Invoke(this, EventArgs.Empty);
    }
}
