// Stand-in for Bentley.UI.Controls.WinForms.IconComboItem of the design application's UI library (not available here):
// an entry of an icon combo box: its text, indent, image and tag.
using System.Drawing;

namespace Bentley.UI.Controls.WinForms
{
    public class IconComboItem
    {
        public IconComboItem(string text, int indent, Image image, object tag)
        {
            Text = text;
            Indent = indent;
            Image = image;
            Tag = tag;
        }

        public string Text { get; private set; }

        public int Indent { get; private set; }

        public Image Image { get; private set; }

        public object Tag { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
