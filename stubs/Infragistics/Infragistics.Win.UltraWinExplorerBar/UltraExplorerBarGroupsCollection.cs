// Stand-in for the groups of an Infragistics explorer bar (Infragistics.Win.UltraWinExplorerBar): adding a group puts its container in
// the bar; the bar lays them out again whenever they change.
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

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (item.Container != null) bar.Controls.Remove(item.Container);
            bar.LayoutGroups();
        }

        protected override void ClearItems()
        {
            foreach (var item in this) if (item.Container != null) bar.Controls.Remove(item.Container);
            base.ClearItems();
            bar.LayoutGroups();
        }
    
        /// <summary>Whether a group of that key is in the collection.</summary>
        public bool Exists(string key) => this[key] != null;

        /// <summary>Collapses every group.</summary>
        public void CollapseAll() { foreach (var group in this) group.Expanded = false; }
}
}
