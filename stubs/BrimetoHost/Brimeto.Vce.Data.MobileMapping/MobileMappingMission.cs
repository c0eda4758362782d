// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingMission of the host application's SDK: a mobile mapping mission in the project: the runs, capture devices and trajectories one survey drive recorded.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingMission : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingMission(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingMission ContainingMission => this;
    }
}
