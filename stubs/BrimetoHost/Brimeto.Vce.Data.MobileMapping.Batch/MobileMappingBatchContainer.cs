// Stand-in for Brimeto.Vce.Data.MobileMapping.Batch.MobileMappingBatchContainer of the host application's SDK: the project's container of mobile mapping batch files, made in the project on first use.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MobileMapping.Batch
{
    public class MobileMappingBatchContainer : EntityContainerBase
    {
        public MobileMappingBatchContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static MobileMappingBatchContainer GetUniqueInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<MobileMappingBatchContainer>().FirstOrDefault() ?? root.Add<MobileMappingBatchContainer>();
        }
    }
}
