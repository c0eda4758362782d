// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabStripControl of the Infragistics WinForms controls (not served): a tab strip whose
// tabs share one set of controls; a plain tab control whose selected tab is its active one.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabStripControl : UltraTabControl
    {
        /// <summary>The controls every tab shows.</summary>
        public List<Control> SharedControls { get; } = new List<Control>();

        public Infragistics.Win.DefaultableBoolean ShowTabListButton { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public Infragistics.Win.UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The tab chosen (the active one); raises SelectedTabChanged while events are on.</summary>
        public UltraTab SelectedTab
        {
            get => ActiveTab;
            set
            {
                ActiveTab = value;
                if (EventManager.AllEventsEnabled) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value));
            }
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        /// <summary>Switches the control's events off and on.</summary>
        public UltraTabStripEventManager EventManager { get; } = new UltraTabStripEventManager();
    
        public Infragistics.Win.Appearance ActiveTabAppearance { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
}
}
