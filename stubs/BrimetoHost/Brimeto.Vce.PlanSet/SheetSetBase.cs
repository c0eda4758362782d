// Stand-in for Brimeto.Vce.PlanSet.SheetSetBase of the host application's SDK: a set of sheets of one paper size (a container of its basic sheets).
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.PlanSet
{
    public class SheetSetBase : Brimeto.Vce.Core.EntityContainerAsList
    {
        public SheetSetBase(uint serialNumber) : base(serialNumber) { }

        /// <summary>Whether the sheets lie turned on their long side.</summary>
        public bool IsLandscape { get; set; }

        /// <summary>The printed paper's width and height (drawing units).</summary>
        public double PrintedWidth { get; set; }

        public double PrintedHeight { get; set; }
    }
}
