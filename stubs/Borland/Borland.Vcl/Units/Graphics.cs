// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Graphics): colour constants and ColorToRGB.
using System.Drawing;

namespace Borland.Vcl.Units
{
    public sealed class Graphics
    {
        public const TColor clBlack = TColor.clBlack;
        public const TColor clWhite = TColor.clWhite;
        public const TColor clRed = TColor.clRed;
        public const TColor clWindowText = TColor.clWindowText;
        public const TColor clGrayText = TColor.clGrayText;
        public const TColor clWindow = TColor.clWindow;
        public const TColor clBtnFace = TColor.clBtnFace;
        public const TColor clNone = TColor.clNone;

        /// <summary>A system colour (top byte $FF) becomes this desktop's RGB value; other colours are returned as they are.</summary>
        public static int ColorToRGB(TColor color)
        {
            int c = (int)color;
            if (c >= 0) return c;
            Color sys;
            switch (c & 0xFF)
            {
                case 0x00: sys = SystemColors.ScrollBar; break;
                case 0x01: sys = SystemColors.Desktop; break;
                case 0x05: sys = SystemColors.Window; break;
                case 0x08: sys = SystemColors.WindowText; break;
                case 0x0D: sys = SystemColors.Highlight; break;
                case 0x0E: sys = SystemColors.HighlightText; break;
                case 0x0F: sys = SystemColors.Control; break;
                case 0x11: sys = SystemColors.GrayText; break;
                case 0x12: sys = SystemColors.ControlText; break;
                // Unlisted system-colour indices give the button face colour here; Delphi reads
                // the real colour from Windows.
                default: sys = SystemColors.Control; break;
            }
            return sys.R | (sys.G << 8) | (sys.B << 16);
        }

        public static Color ColorToColor(TColor color)
        {
            int c = ColorToRGB(color);
            return Color.FromArgb(c & 0xFF, (c >> 8) & 0xFF, (c >> 16) & 0xFF);
        }
    }
}
