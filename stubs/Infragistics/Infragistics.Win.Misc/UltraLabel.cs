// Stand-in for Infragistics.Win.Misc.UltraLabel of the Infragistics WinForms controls: a label (a plain WinForms label).
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
