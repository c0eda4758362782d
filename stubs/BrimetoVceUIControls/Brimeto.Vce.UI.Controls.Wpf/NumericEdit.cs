// Stand-in for Brimeto.Vce.UI.Controls.Wpf.NumericEdit of the host application: the WPF box a number is keyed into (a plain WPF control holding the value).
using System.Windows.Controls;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class NumericEdit : Control
    {
        /// <summary>The number; NaN while empty.</summary>
        public double Value { get; set; } = double.NaN;
    }
}
