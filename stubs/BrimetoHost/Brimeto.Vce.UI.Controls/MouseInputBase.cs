// Stand-in for Brimeto.Vce.UI.Controls.MouseInputBase of the host application: the base of the host's edit controls that
// also take their value from a pick in a view, with the status message the control shows for its value (empty while the
// value is valid) and the status provider it shows it through.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class MouseInputBase : UserControl
    {
        public StatusProvider StatusProvider { get; set; }

        private string statusMessage = string.Empty;

        /// <summary>The message the box shows (through its status provider); the value boxes read their own.</summary>
        public virtual string StatusMessage { get => statusMessage; set { statusMessage = value ?? string.Empty; StatusProvider?.SetError(this, statusMessage); } }
    }
}
