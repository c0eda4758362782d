// Stand-in for Brimeto.Vce.UI.Controls.BrowseFile of the host application's SDK: a file name box with a browse button; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class BrowseFile : UserControl
    {
    }
}
