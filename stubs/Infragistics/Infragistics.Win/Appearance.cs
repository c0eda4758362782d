// Stand-in for Infragistics.Win.Appearance of the Infragistics WinForms controls: the colours, image and alignment a part of a control is drawn with.
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public object Image { get; set; }
        public HAlign TextHAlign { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }
    }
}
