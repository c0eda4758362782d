// Stand-in for Brimeto.Vce.UI.Controls.AnchoredMouseInputContainerDefault of the host application: the base of the edit boxes that take
// their value from a pick in a view or from the keyboard (coordinate edit, entity picker); a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AnchoredMouseInputContainerDefault : UserControl
    {
        /// <summary>Whether the box holds a usable value: here, any text at all.</summary>
        public virtual bool IsValid => !string.IsNullOrWhiteSpace(Text);
    }
}
