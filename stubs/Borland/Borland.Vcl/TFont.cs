// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): a font description (name, size, styles, colour) convertible to a GDI+ font.
using System;
using System.Drawing;

namespace Borland.Vcl
{
    public class TFont : TGraphicsObject
    {
        private int height = -11;

        private string name = "Tahoma";
        private TFontStyles style;
        private TColor color = TColor.clWindowText;
        private TFontCharset charset = TFontCharset.DEFAULT_CHARSET;
        private TFontPitch pitch;

        public string Name { get { return name; } set { name = value; Changed(); } }
        public TFontStyles Style { get { return style; } set { style = value; Changed(); } }
        public TColor Color { get { return color; } set { color = value; Changed(); } }
        public TFontCharset Charset { get { return charset; } set { charset = value; Changed(); } }
        public TFontPitch Pitch { get { return pitch; } set { pitch = value; Changed(); } }
        /// <summary>
        /// Fixed at 96 in this stub, while a VCL font takes the screen's pixels per inch, so Size
        /// and Height convert differently on other displays.
        /// </summary>
        public int PixelsPerInch = 96;

        private IntPtr handle;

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

        /// <summary>A GDI font handle for this description, made on first use and remade after a change.</summary>
        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero)
                    using (Font f = ToFont()) handle = f.ToHfont();
                return handle;
            }
        }

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr handle);

        protected override void ReleaseHandle()
        {
            if (handle == IntPtr.Zero) return;
            try { DeleteObject(handle); } catch (DllNotFoundException) { } catch (EntryPointNotFoundException) { }
            handle = IntPtr.Zero;
        }

        public void Assign(TFont source)
        {
            name = source.name;
            style = source.style;
            color = source.color;
            charset = source.charset;
            pitch = source.pitch;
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

    }
}
