// Stand-in for Brimeto.Vce.UI.Controls.AngularEdit of the host application's SDK: an edit box for an angle; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class AngularEdit : UserControl
    {
    }
}
