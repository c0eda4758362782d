// Stand-in for Brimeto.Vce.UI.Controls.SelectEntity of the host application's SDK: a plain version with only the members the parts call.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>A box for one entity picked in the view: a plain user control.</summary>
    public class SelectEntity : AnchoredMouseInputContainerDefault
    {
    }
}
