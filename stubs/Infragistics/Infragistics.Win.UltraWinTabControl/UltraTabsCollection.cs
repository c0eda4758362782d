// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabsCollection of the Infragistics WinForms controls (not served):
// the tabs of a tab control, in order.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabControl owner;

        public UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs) Add(tab);
        }

        protected override void InsertItem(int index, UltraTab item)
        {
            base.InsertItem(index, item);
            item.TabControl = owner;
            if (owner.ActiveTab == null) owner.ActiveTab = item;
        }
    
        /// <summary>The tab of that key (null when none has it).</summary>
        public UltraTab this[string key] => System.Linq.Enumerable.FirstOrDefault(this, t => t.Key == key);
}
}
