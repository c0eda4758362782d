// Stand-in for Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager of the Infragistics WinForms controls: the manager of a form's tabbed MDI children.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component, System.ComponentModel.ISupportInitialize
    {
        /// <summary>The groups of tabs, side by side.</summary>
        public System.Collections.Generic.List<MdiTabGroup> TabGroups { get; } = new System.Collections.Generic.List<MdiTabGroup>();

        /// <summary>The tab of the active MDI child; null when none is open.</summary>
        public MdiTab ActiveTab { get; set; }
    
        public UltraTabbedMdiManager()
        {
        }

        /// <summary>A manager the designer adds to the form's components.</summary>
        public UltraTabbedMdiManager(System.ComponentModel.IContainer container)
        {
            container?.Add(this);
        }
    
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The tab of the MDI child; null when it has none.</summary>
        public MdiTab TabFromForm(System.Windows.Forms.Control form)
            => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.SelectMany(TabGroups, g => g.Tabs), t => t.Form == form);
    }
}
