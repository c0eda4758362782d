// Stand-in for Brimeto.Vce.PlanSet.PlanSetSheetView of the host application's SDK: a sheet of a plan set, in its place in the plan set's order.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.PlanSet
{
    public class PlanSetSheetView : Brimeto.Vce.Core.Components.EntityContainerBase, ISheetSortOrder
    {
        public PlanSetSheetView(uint serialNumber) : base(serialNumber) { }

        public int Level { get; set; }
        public int SortRank { get; set; }

        /// <summary>Orders two sheets by rank, then by level.</summary>
        public static int ICompareHelper(ISheetSortOrder x, ISheetSortOrder y)
        {
            int result = x.SortRank.CompareTo(y.SortRank);
            return result != 0 ? result : x.Level.CompareTo(y.Level);
        }

        /// <summary>The project's container of plan sets (their sheets and what they show).</summary>
        public static PlanSetSheetViews GetPlanSetContainer(Brimeto.Vce.Core.Components.Project project)
            => (PlanSetSheetViews)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.PlanSets);
    }
}
