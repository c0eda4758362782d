// Stand-in for Infragistics.Win.Appearance of the Infragistics WinForms controls: the colours, image and alignment a part of a control is drawn with.
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        /// <summary>The image drawn (an Image or an image list index, as the caller sets it).</summary>
        public object Image { get; set; }
        public HAlign TextHAlign { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }

        /// <summary>An appearance kept under a key (in a control's appearances) with its designer index.</summary>
        public Appearance(string key, int index)
        {
            Key = key;
            Index = index;
        }

        public int Index { get; }
        public Color BackColor2 { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public Alpha BorderAlpha { get; set; }

        public FontData FontData { get; } = new FontData();
        /// <summary>The properties the designer re-applies from resources (names separated by '|').</summary>
        public string ForceApplyResources { get; set; }

        public Color BorderColor { get; set; } = Color.Empty;
        public TextTrimming TextTrimming { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }

        public HAlign ImageHAlign { get; set; }
    }
}
