// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingFolder of the host application's SDK: a folder of a mission: its capture devices.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingFolder : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingFolder(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingMission ContainingMission => GetSite() as MobileMappingMission;
    }
}
