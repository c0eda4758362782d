/*
 * Text layout and font settings with defaults applied on construction: Arial, height 1.0, far line
 * alignment, white background and black foreground.
 */
using System.Drawing;
using Brimeto.Solvarix.Storage.Core.Types;
using StringAlignment = Brimeto.Solvarix.Storage.Core.Types.StringAlignment;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class TextSpecification
    {
        public string Text { get; set; }
        public string FontName { get; set; } = "Arial";
        public double Height { get; set; } = 1.0;
        public double Angle { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Far;

        public Color BackgroundColor { get; set; } = Color.White;
        public Color ForegroundColor { get; set; } = Color.Black;

        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }

        public int DataVersion { get; set; }
        public TextMode Mode { get; set; }
    }
}
