// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControl of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab control: a plain control.</summary>
    public class UltraTabControl : Control, System.ComponentModel.ISupportInitialize
    {
    
        public UltraTabControl() { Tabs = new UltraTabsCollection(this); }

        public UltraTabsCollection Tabs { get; }
        public Infragistics.Win.Appearance ClientAreaAppearance { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public Infragistics.Win.DefaultableBoolean UseFlatMode { get; set; }

        private UltraTab activeTab;

        /// <summary>The tab shown: its page is visible, the other tabs' pages are hidden.</summary>
        public UltraTab ActiveTab
        {
            get => activeTab;
            set
            {
                activeTab = value;
                foreach (UltraTab tab in Tabs)
                    if (tab.TabPage != null) tab.TabPage.Visible = tab == value;
            }
        }

        /// <summary>The designer's batch of settings: nothing is put off in the stand-in.</summary>
        public void BeginInit() { }
        public void EndInit() { }

        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }

        /// <summary>Raised when another tab is selected.</summary>
        public event System.EventHandler<ActiveTabChangedEventArgs> ActiveTabChanged;

        /// <summary>The selected tab: selecting one makes it the active tab and tells the listeners.</summary>
        public UltraTab SelectedTab
        {
            get => ActiveTab;
            set
            {
                ActiveTab = value;
                ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs { Tab = value });
            }
        }
}
}
