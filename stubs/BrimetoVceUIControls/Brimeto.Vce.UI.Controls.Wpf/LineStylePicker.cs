// Stand-in for Brimeto.Vce.UI.Controls.Wpf.LineStylePicker of the host application: the WPF list a line style is picked from (a plain WPF combo box over the SDK's picker controller).
using System.Windows.Controls;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class LineStylePicker : ComboBox
    {
        /// <summary>The SDK controller behind the picker, once the command attaches one.</summary>
        public ILineStylePickerControl LineStylePickerControl { get; set; }
    }
}
