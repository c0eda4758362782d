// Stand-in for Brimeto.Vce.UI.Controls.CoordinateEdit of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>An edit box for a coordinate (typed or picked in the view): a plain user control.</summary>
    public class CoordinateEdit : UserControl
    {
    }
}
