// Stand-in for Brimeto.Vce.PlanSet.DynaView of the host application's SDK: a view on a sheet that shows the model inside a boundary.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.PlanSet
{
    public class DynaView : EntityBase
    {
        public DynaView(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the boundary the view shows the model inside.</summary>
        public uint Boundary { get; set; }
    }
}
