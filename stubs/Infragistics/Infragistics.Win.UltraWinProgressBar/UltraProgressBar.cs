// Stand-in for Infragistics.Win.UltraWinProgressBar.UltraProgressBar of the Infragistics WinForms controls: a progress bar (a plain WinForms progress bar).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}
