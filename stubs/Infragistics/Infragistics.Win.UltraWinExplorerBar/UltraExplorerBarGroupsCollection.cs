// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupsCollection of the Infragistics WinForms controls: the
// groups of an explorer bar, in order; the bar lays them out again whenever they change.
using System.Collections.ObjectModel;
using System.Linq;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupsCollection : Collection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar owner;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar owner)
        {
            this.owner = owner;
        }

        /// <summary>The group with that key (null where none has it).</summary>
        public UltraExplorerBarGroup this[string key] => this.FirstOrDefault(g => g.Key == key);

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (var group in groups) Items.Add(group);
            owner.LayoutGroups();
        }

        protected override void InsertItem(int index, UltraExplorerBarGroup item)
        {
            base.InsertItem(index, item);
            owner.LayoutGroups();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.LayoutGroups();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.LayoutGroups();
        }
    }
}
