// Stand-in for the host's Vis SDK: a window of the Vis user interface.
namespace Brimeto.Vis.UI.Core
{
    public class CWindow : System.Windows.Window
    {
    }
}
