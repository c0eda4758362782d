// Stand-in for Infragistics.Win.UltraWinToolTip.UltraToolTipManager of the Infragistics WinForms controls: the tool tip
// component of a form (a plain component).
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipManager : Component
    {
        public UltraToolTipManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }
    }
}
