// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingRun of the host application's SDK: a mobile mapping run of the first kind (imported from a single run file): the data its devices captured.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingRun : EntityContainerBase
    {
        public MobileMappingRun(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
