// Stand-in for Brimeto.Vce.Interfaces.MMSS.IMobileMappingMissionMemberBase of the host application's SDK: marks a member of a mobile mapping mission.
namespace Brimeto.Vce.Interfaces.MMSS
{
    public interface IMobileMappingMissionMemberBase
    {
    }
}
