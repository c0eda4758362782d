// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 of the host application's SDK: a mobile mapping run: a project member holding the data its devices captured.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingRun2 : EntityContainerBase
    {
        public MobileMappingRun2(uint serialNumber)
            : base(serialNumber)
        {
        }
            /// <summary>The point clouds made from the run that are in use.</summary>
        public System.Collections.Generic.List<GeneratedScan> ActiveRelatedScans { get; } = new System.Collections.Generic.List<GeneratedScan>();
    }
}
