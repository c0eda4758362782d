// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The panel of the controls every tab shows.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }
}
