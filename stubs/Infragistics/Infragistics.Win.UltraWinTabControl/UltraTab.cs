// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTab of the Infragistics WinForms controls (not served): one tab of a
// tab control, showing its page.
namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTab
    {
        private UltraTabPageControl tabPage;

        public string Key { get; set; }
        public string Text { get; set; }
        public Infragistics.Win.Appearance ClientAreaAppearance { get; set; }
        /// <summary>Set by the designer so it applies the tab's resources.</summary>
        public string ForceApplyResources { get; set; }

        /// <summary>The tab control the tab was added to.</summary>
        public UltraTabControl TabControl { get; internal set; }

        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set { tabPage = value; if (value != null) value.Tab = this; }
        }

        /// <summary>Whether this is its control's active tab.</summary>
        public bool Active
        {
            get => TabControl != null && TabControl.ActiveTab == this;
            set { if (value && TabControl != null) TabControl.ActiveTab = this; }
        }
    
        public UltraTab() { }

        /// <summary>A tab; the designer passes whether it is made for a tab strip.</summary>
        public UltraTab(bool forTabStrip) { }

        /// <summary>Whether the tab is shown, and its place among the shown ones.</summary>
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public object Tag { get; set; }
        /// <summary>Whether the tab is its control's active tab.</summary>
        public bool Selected => TabControl != null && TabControl.ActiveTab == this;
        /// <summary>The tab's place in its control's tabs (-1 where it is in none).</summary>
        public int Index => TabControl == null ? -1 : TabControl.Tabs.IndexOf(this);
}
}
