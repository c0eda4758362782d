// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Graphics unit): a drawing surface over GDI+, measuring text with its font.
using System;
using System.Drawing;

namespace Borland.Vcl
{
    public class TCanvas : IDisposable
    {
        private readonly Graphics graphics;
        private readonly Bitmap ownBitmap;

        public TCanvas()
        {
            ownBitmap = new Bitmap(1, 1);
            graphics = Graphics.FromImage(ownBitmap);
        }

        public TCanvas(Graphics graphics) { this.graphics = graphics; }

        public TFont Font = new TFont();
        public TPen Pen = new TPen();

        public Graphics Graphics { get { return graphics; } }

        /// <summary>The device context of the surface.</summary>
        public IntPtr Handle { get { return graphics.GetHdc(); } }

        /// <summary>Width in pixels of the text in the canvas font.</summary>
        public int TextWidth(string text)
        {
            using (Font f = Font.ToFont())
                return (int)Math.Ceiling(graphics.MeasureString(text ?? string.Empty, f, PointF.Empty, StringFormat.GenericTypographic).Width);
        }

        public int TextHeight(string text)
        {
            using (Font f = Font.ToFont())
                return (int)Math.Ceiling(graphics.MeasureString(string.IsNullOrEmpty(text) ? "Ag" : text, f).Height);
        }

        public void Dispose()
        {
            if (ownBitmap != null)
            {
                graphics.Dispose();
                ownBitmap.Dispose();
            }
        }
    }
}
