// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): a font description (name, size, styles, colour) convertible to a GDI+ font.
using System;
using System.Drawing;

namespace Borland.Vcl
{
    public class TFont : IDisposable
    {
        private int height = -11;

        public string Name = "Tahoma";
        public TFontStyles Style;
        public TColor Color = TColor.clWindowText;
        public byte Charset = 1;
        public TFontPitch Pitch;
        public int PixelsPerInch = 96;

        public event EventHandler OnChange;

        /// <summary>Size in points; Height is the negative pixel height at PixelsPerInch.</summary>
        public int Size
        {
            get { return -(int)Math.Round(height * 72.0 / PixelsPerInch); }
            set { height = -(int)Math.Round(value * PixelsPerInch / 72.0); Changed(); }
        }

        public int Height
        {
            get { return height; }
            set { height = value; Changed(); }
        }

        protected void Changed()
        {
            if (OnChange != null) OnChange(this, EventArgs.Empty);
        }

        public void Assign(TFont source)
        {
            Name = source.Name;
            Style = source.Style;
            Color = source.Color;
            Charset = source.Charset;
            Pitch = source.Pitch;
            height = source.height;
            Changed();
        }

        public Font ToFont()
        {
            FontStyle s = FontStyle.Regular;
            if ((Style & TFontStyles.fsBold) != 0) s |= FontStyle.Bold;
            if ((Style & TFontStyles.fsItalic) != 0) s |= FontStyle.Italic;
            if ((Style & TFontStyles.fsUnderline) != 0) s |= FontStyle.Underline;
            if ((Style & TFontStyles.fsStrikeOut) != 0) s |= FontStyle.Strikeout;
            return new Font(Name, Math.Max(Size, 1), s, GraphicsUnit.Point);
        }

        public void Dispose() { }

        public void Free() { }
    }
}
