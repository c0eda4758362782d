// Stand-in for Brimeto.Vce.UI.Controls.MouseInputBase of the host application: the base of the host's edit controls that
// also take their value from a pick in a view, with the status message the control shows for its value (empty while the
// value is valid) and the status provider it shows it through.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class MouseInputBase : UserControl
    {
        public StatusProvider StatusProvider { get; set; }

        public virtual string StatusMessage => string.Empty;
    }
}
