// Stand-in for the child list of a project explorer node of the host application's SDK: the nodes in the order the sort comparer gives.
using System.Collections.Generic;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class ExplorerItemCollection : List<IExplorerItem>
    {
        public IComparer<IExplorerItem> SortComparer { get; set; }

        public new void Sort()
        {
            if (SortComparer != null)
            {
                base.Sort(SortComparer);
            }
            else
            {
                base.Sort(new ItemBaseDefaultComparer());
            }
        }
    }
}
