// Stand-in for the host's Vis SDK: a combo box item carrying a value with its text.
using System.Windows.Controls;

namespace Brimeto.Vis.UI.Core
{
    public class CComboBoxItem : ComboBoxItem
    {
        public object Data { get; set; }
    }
}
