// Stand-in for Brimeto.Vce.PlanSet.DynaviewBoundaryCollection of the host application's SDK: the container of sheet-view
// boundaries, which lies in the view whose model they frame.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.PlanSet
{
    public class DynaviewBoundaryCollection : ViewContainerBase
    {
        public DynaviewBoundaryCollection(uint serialNumber) : base(serialNumber) { }
    }
}
