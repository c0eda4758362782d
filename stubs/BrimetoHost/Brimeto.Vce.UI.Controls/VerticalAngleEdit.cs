// Stand-in for Brimeto.Vce.UI.Controls.VerticalAngleEdit of the host application's SDK: an edit box for a vertical angle; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class VerticalAngleEdit : UserControl
    {
    }
}
