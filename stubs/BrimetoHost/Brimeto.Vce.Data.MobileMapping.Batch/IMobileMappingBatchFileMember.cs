// Stand-in for Brimeto.Vce.Data.MobileMapping.Batch.IMobileMappingBatchFileMember of the host application's SDK: a project member that belongs to a mobile mapping batch file.
namespace Brimeto.Vce.Data.MobileMapping.Batch
{
    public interface IMobileMappingBatchFileMember
    {
        MobileMappingBatchFile ContainingBatchFile { get; }
    }
}
