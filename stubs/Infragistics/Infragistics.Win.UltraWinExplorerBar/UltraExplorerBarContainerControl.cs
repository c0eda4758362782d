// Stand-in for Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl of the Infragistics WinForms controls: the panel a container group shows.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarContainerControl : Panel
    {
    }
}
