// Stand-in for Infragistics.Win.Misc.UltraButton of the Infragistics WinForms controls: a push button (a plain WinForms button).
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
    }
}
