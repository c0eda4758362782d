// Stand-in for Brimeto.Vce.PlanSet.BasicSheet of the host application's SDK: a sheet of a plan set, holding the views drawn on it.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.PlanSet
{
    public class BasicSheet : ViewContainerBase, ISheetSortOrder
    {
        public BasicSheet(uint serialNumber) : base(serialNumber) { }

        public int Level { get; set; }
        public int SortRank { get; set; }
    }
}
