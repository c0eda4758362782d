// Stand-in for Brimeto.Vce.UI.Controls.DistanceEdit of the host application: the edit box the property grid embeds for such values (a plain text box).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class DistanceEdit : TextBox
    {
    }
}
