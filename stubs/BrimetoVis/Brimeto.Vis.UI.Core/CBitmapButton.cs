// Stand-in for the host's Vis SDK: the Vis button showing a bitmap.
namespace Brimeto.Vis.UI.Core
{
    public class CBitmapButton : System.Windows.Controls.Button
    {
    }
}
