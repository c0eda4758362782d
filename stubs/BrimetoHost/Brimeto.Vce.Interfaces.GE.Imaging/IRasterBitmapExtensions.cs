// Stand-in for Brimeto.Vce.Interfaces.GE.Imaging.IRasterBitmapExtensions of the host application's SDK: operations on the host's images.
using System.Drawing;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Interfaces.GE.Imaging
{
    public static class IRasterBitmapExtensions
    {
        /// <summary>Makes the colour transparent in the image (an image the host did not load is left as it is).</summary>
        public static void MakeTransparent(this IRasterBitmap bitmap, Color color)
            => (bitmap as RasterBitmap)?.Bitmap.MakeTransparent(color);
    }
}
