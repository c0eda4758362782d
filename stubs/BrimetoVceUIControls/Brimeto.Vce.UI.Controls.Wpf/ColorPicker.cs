// Stand-in for Brimeto.Vce.UI.Controls.Wpf.ColorPicker of the host application: the WPF list a colour is picked from (a plain WPF combo box).
using System.Windows.Controls;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class ColorPicker : ComboBox
    {
    }
}
