// Stand-in for the host's Vis SDK: the Vis combo box.
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CComboBox : ComboBox
    {
    }
}
