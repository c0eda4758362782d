// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingBatchMission of the host application's SDK: a mission of a mobile mapping batch file.
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping.Batch;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingBatchMission : EntityBase, IMobileMappingBatchFileMember
    {
        public MobileMappingBatchMission(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingBatchFile ContainingBatchFile => GetSite() as MobileMappingBatchFile;
    }
}
