// Stand-in for Brimeto.Vce.PlanSet.ISheetSortOrder of the host application's SDK: a sheet's place in the plan set's order.
namespace Brimeto.Vce.PlanSet
{
    public interface ISheetSortOrder
    {
        /// <summary>How deep the sheet lies in the plan set's tree (0 at the top).</summary>
        int Level { get; }

        /// <summary>The sheet's rank among the sheets.</summary>
        int SortRank { get; }

        /// <summary>The sheet's name.</summary>
        string Name { get; }
    }
}
