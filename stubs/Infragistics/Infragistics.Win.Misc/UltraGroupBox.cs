// Stand-in for Infragistics.Win.Misc.UltraGroupBox of the Infragistics WinForms controls: a group box (a plain WinForms group box).
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraGroupBox : GroupBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
