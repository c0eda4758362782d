// Stand-in for Brimeto.Vce.UI.Controls.LeftRightEdit of the host application's SDK: a choice of side, left or right of an alignment; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class LeftRightEdit : UserControl
    {
    }
}
