// Stand-in for Brimeto.Vce.MobileMapping.RepairMission of the host application's SDK: points a mission at its original
// mission database again (the container's data source of the mission).
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping
{
    public class RepairMission
    {
        private readonly MobileMappingMission mission;

        public RepairMission(MobileMappingMission mission)
        {
            this.mission = mission;
        }

        private MobileMappingContainer Container => mission.GetSite() as MobileMappingContainer;

        /// <summary>The mission database the mission was read from (null when none is known).</summary>
        public string BravibexDataSourcePath
            => Container != null && Container.OriginalDataSources.TryGetValue(mission.Name, out var path) ? path : null;

        /// <summary>The mission reads from that database from now on; its device data need no repair any more.</summary>
        public void RepairOriginalBravibexDataSource(string path)
        {
            if (Container != null)
                Container.OriginalDataSources[mission.Name] = path;
            foreach (var data in mission.Runs.SelectMany(r => r.OfType<MobileMappingDeviceData>()))
                data.RequestForLinkRepair = false;
        }
    }
}
