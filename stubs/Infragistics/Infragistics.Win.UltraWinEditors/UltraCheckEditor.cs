// Stand-in for Infragistics.Win.UltraWinEditors.UltraCheckEditor of the Infragistics WinForms controls: a check box (a plain WinForms check box).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox
    {
    }
}
