// Stand-in for Infragistics.Win.UltraWinDock.DockableControlPane of the Infragistics WinForms controls: a docked pane holding one control, found by its key.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public class DockableControlPane
    {
        public DockableControlPane(string key, Control control)
        {
            Key = key;
            Control = control;
        }

        public string Key { get; }
        public Control Control { get; }
    }
}
