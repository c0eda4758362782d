// Stand-in for Brimeto.Vce.MobileMapping.IHaveBRAVIBEXDataSourceLink of the host application's SDK: an exporter that reads a
// mission's original mission database: the mission and the container whose data sources name it.
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping
{
    public interface IHaveBRAVIBEXDataSourceLink
    {
        string MissionId { get; }

        MobileMappingContainer MobileMappingContainer { get; }
    }
}
