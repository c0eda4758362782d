// Stand-in for the groups of an Infragistics explorer bar (Infragistics.Win.UltraWinExplorerBar): adding a group puts its container in the bar.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupsCollection : Collection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

        public UltraExplorerBarGroup this[string key]
        {
            get
            {
                foreach (var group in this) if (group.Key == key) return group;
                return null;
            }
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (var group in groups) Add(group);
        }

        protected override void InsertItem(int index, UltraExplorerBarGroup item)
        {
            base.InsertItem(index, item);
            item.ExplorerBar = bar;
            bar.LayoutGroups();
        }
    }
}
