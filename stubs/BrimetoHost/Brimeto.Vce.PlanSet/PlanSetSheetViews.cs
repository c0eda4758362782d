// Stand-in for Brimeto.Vce.PlanSet.PlanSetSheetViews of the host application's SDK: the container of a plan set's sheet views.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.PlanSet
{
    public class PlanSetSheetViews : ViewContainerBase
    {
        public PlanSetSheetViews(uint serialNumber) : base(serialNumber) { }
    
        /// <summary>The kinds of member a plan set holds as sheets.</summary>
        public static System.Type[] SheetTypes => new[] { typeof(PlanSetSheetView) };
    }
}
