// Stand-in for the host's Vis SDK: the Vis button.
namespace Brimeto.Vis.UI.Core
{
    public class CButton : System.Windows.Controls.Button
    {
    }
}
