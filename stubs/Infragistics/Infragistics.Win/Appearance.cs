// Stand-in for Infragistics.Win.Appearance of the Infragistics WinForms controls: how a grid element is drawn (colours).
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Alpha ForegroundAlpha { get; set; }
    }
}
