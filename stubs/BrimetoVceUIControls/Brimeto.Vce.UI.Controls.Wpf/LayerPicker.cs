// Stand-in for Brimeto.Vce.UI.Controls.Wpf.LayerPicker of the host application: the WPF list a layer is picked from (a plain WPF combo box).
using System.Windows.Controls;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class LayerPicker : ComboBox
    {
    }
}
