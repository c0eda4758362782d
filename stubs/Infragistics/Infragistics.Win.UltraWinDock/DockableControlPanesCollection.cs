// Stand-in for Infragistics.Win.UltraWinDock.DockableControlPanesCollection of the Infragistics WinForms controls: the docked panes, by index or key.
using System.Collections.ObjectModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDock
{
    public class DockableControlPanesCollection : Collection<DockableControlPane>
    {
        /// <summary>The pane of that key; null when none has it.</summary>
        public DockableControlPane this[string key] => this.FirstOrDefault(p => p.Key == key);
    }
}
