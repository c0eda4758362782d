// Stand-in for the host application's drawing on a raster image (Brimeto.Sdk.UserInterfaces), done with GDI+.
using System;
using System.Drawing;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Draws on a GDI+ bitmap.</summary>
    public class GdiRasterDrawingOperations : IRasterDrawingOperations, IDisposable
    {
        private readonly System.Drawing.Graphics graphics;

        public GdiRasterDrawingOperations(Bitmap bitmap)
        {
            graphics = System.Drawing.Graphics.FromImage(bitmap);
        }

        public void DrawRectangle(Rectangle rectangle, Color color, int lineWidth)
        {
            using (var pen = new Pen(color, lineWidth))
                graphics.DrawRectangle(pen, rectangle);
        }

        public void FillRectangle(Color color, int x, int y, int width, int height)
        {
            using (var brush = new SolidBrush(color))
                graphics.FillRectangle(brush, x, y, width, height);
        }

        public void Dispose() => graphics.Dispose();
    }
}
