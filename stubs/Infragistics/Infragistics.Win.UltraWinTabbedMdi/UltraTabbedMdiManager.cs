// Stand-in for Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager of the Infragistics WinForms controls: the manager of a form's tabbed MDI children.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component
    {
        /// <summary>The groups of tabs, side by side.</summary>
        public System.Collections.Generic.List<MdiTabGroup> TabGroups { get; } = new System.Collections.Generic.List<MdiTabGroup>();

        /// <summary>The tab of the active MDI child; null when none is open.</summary>
        public MdiTab ActiveTab { get; set; }

        /// <summary>The tab of the MDI child; null when it has none.</summary>
        public MdiTab TabFromForm(System.Windows.Forms.Control form)
            => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.SelectMany(TabGroups, g => g.Tabs), t => t.Form == form);
    }
}
