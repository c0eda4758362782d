// Stand-in for Brimeto.Vce.UI.Controls.VolumeEdit of the host application's SDK: an edit box for a volume; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class VolumeEdit : UserControl
    {
    }
}
