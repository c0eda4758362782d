// Stand-in for Brimeto.Vce.UI.Controls.StationEdit of the host application's SDK: an edit box for a station along an alignment (typed or picked); a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class StationEdit : UserControl
    {
    }
}
