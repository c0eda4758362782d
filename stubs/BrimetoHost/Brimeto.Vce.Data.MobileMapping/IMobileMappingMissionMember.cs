// Stand-in for Brimeto.Vce.Data.MobileMapping.IMobileMappingMissionMember of the host application's SDK: a project member that belongs to a mobile mapping mission.
using Brimeto.Vce.Interfaces.MMSS;

namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IMobileMappingMissionMember : IMobileMappingMissionMemberBase
    {
        MobileMappingMission ContainingMission { get; }
    }
}
