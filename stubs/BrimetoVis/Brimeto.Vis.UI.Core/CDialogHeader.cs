// Stand-in for the host's Vis SDK: the header band of a Vis dialog.
namespace Brimeto.Vis.UI.Core
{
    public class CDialogHeader : System.Windows.Controls.UserControl
    {
    }
}
