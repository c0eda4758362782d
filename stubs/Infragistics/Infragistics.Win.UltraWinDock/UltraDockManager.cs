// Stand-in for Infragistics.Win.UltraWinDock.UltraDockManager of the Infragistics WinForms controls: the manager of a form's docked panes.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDock
{
    public class UltraDockManager : Component
    {
        public DockableControlPanesCollection ControlPanes { get; } = new DockableControlPanesCollection();
    }
}
