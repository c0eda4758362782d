// Stand-in for the host's Vis SDK: the Vis list box.
namespace Brimeto.Vis.UI.Core
{
    public class CListBox : System.Windows.Controls.ListBox
    {
    }
}
