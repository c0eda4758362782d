// Stand-in for Brimeto.Vce.UI.Controls.ContainerControlDefault of the host application: the base of the host's value edit
// boxes (here a plain text box), with the status message the box shows for its value (empty while the value is valid)
// and the status provider it shows it through.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class ContainerControlDefault : TextBox
    {
        public StatusProvider StatusProvider { get; set; }

        public virtual string StatusMessage => string.Empty;

        /// <summary>Raised when the control's value changes (as its text changes).</summary>
        public event System.EventHandler ValueChanged;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>How a value was given (the site-regions panel acts at once on a value typed in).</summary>
        public enum InputMethodCode
        {
            Keyboard,
            Mouse
        }
    }
}
