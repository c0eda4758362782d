// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>The panel a group of the explorer bar holds its controls in.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
    }
}
