// Stand-in for the host's Vis SDK: an item of a Vis list.
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CListBoxItem : ListBoxItem
    {
    }
}
