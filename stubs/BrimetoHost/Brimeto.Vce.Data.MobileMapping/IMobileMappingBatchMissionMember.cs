// Stand-in for Brimeto.Vce.Data.MobileMapping.IMobileMappingBatchMissionMember of the host application's SDK: a project member that belongs to a mission of a batch file.
namespace Brimeto.Vce.Data.MobileMapping
{
    public interface IMobileMappingBatchMissionMember
    {
        MobileMappingBatchMission ContainingMission { get; }
    }
}
