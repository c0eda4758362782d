// Stand-in for Brimeto.Vce.UI.Controls.CreateLinePanel of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>The panel that takes the points of a new line: a plain user control.</summary>
    public class CreateLinePanel : UserControl
    {
    }
}
