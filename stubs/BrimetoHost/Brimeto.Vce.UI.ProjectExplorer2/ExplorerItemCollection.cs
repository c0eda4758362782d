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

        /// <summary>The nodes and all the nodes below them.</summary>
        public System.Collections.Generic.IEnumerable<IExplorerItem> AllItems
        {
            get
            {
                foreach (var item in this)
                {
                    yield return item;
                    if (item.Items != null)
                        foreach (var child in item.Items.AllItems)
                            yield return child;
                }
            }
        }
    }
}
