// Stand-in for Infragistics.Win.UltraWinTabControl.UltraTabControl of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab control: a plain control.</summary>
    public class UltraTabControl : Control
    {
    }
}
