// Stand-in for Brimeto.Vce.UI.HoopsControls.ViewCaptureClass of the host application's SDK: captures a plan view to a picture
// file. The graphics engine is not here, so the picture is the view's background, as wide as asked and as high as the camera
// area's proportions make it.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Brimeto.Vce.UI.HoopsControls
{
    public class ViewCaptureClass : IDisposable
    {
        private readonly HoopsPlanView view;

        public ViewCaptureClass(HoopsPlanView view) { this.view = view; }

        /// <summary>Writes the picture; its size (0 wide when there is no area to show).</summary>
        public Size ViewCapture(string filePath, Color backColor, uint width, bool fitToArea)
        {
            var area = view.CameraArea;
            if (width == 0 || area.Width <= 0 || area.Height <= 0)
                return Size.Empty;
            int height = Math.Max(1, (int)Math.Round(width * area.Height / area.Width));
            using (var bitmap = new Bitmap((int)width, height))
            {
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                    graphics.Clear(backColor);
                string extension = Path.GetExtension(filePath).ToLowerInvariant();
                bitmap.Save(filePath, extension == ".jpg" || extension == ".jpeg" ? ImageFormat.Jpeg : extension == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png);
            }
            return new Size((int)width, height);
        }

        public void Dispose() { }
    }
}
