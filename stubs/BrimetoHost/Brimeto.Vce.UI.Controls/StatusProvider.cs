// Stand-in for Brimeto.Vce.UI.Controls.StatusProvider of the host application's SDK: a plain version with only the members the parts call.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>Shows a status (error, warning) next to the controls of a command panel: the framework's error provider.</summary>
    public class StatusProvider : System.Windows.Forms.ErrorProvider
    {
        public StatusProvider()
        {
        }

        public StatusProvider(IContainer container)
            : base(container)
        {
        }

        /// <summary>Shows a warning beside the control (as an error mark with its text).</summary>
        public void SetWarning(System.Windows.Forms.Control control, string value) => SetError(control, value);
    }
}
