// Stand-in for Brimeto.Vce.UI.Controls.OffsetEdit of the host application's SDK: an edit box for an offset from an alignment; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class OffsetEdit : UserControl
    {
    }
}
