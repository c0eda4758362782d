// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar of the Infragistics WinForms controls (not served): a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A bar of collapsible groups: a plain control.</summary>
    public class UltraExplorerBar : Control
    {
    }
}
