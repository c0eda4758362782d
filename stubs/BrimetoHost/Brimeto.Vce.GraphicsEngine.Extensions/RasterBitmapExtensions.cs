// Stand-in for Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions of the host application's SDK: turns a host raster into a GDI+ bitmap.
using System.Drawing;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.GraphicsEngine.Extensions
{
    public static class RasterBitmapExtensions
    {
        /// <summary>A bitmap of the raster's size (the stand-in's rasters hold no pixels), transparent when asked.</summary>
        public static Bitmap ToBitmap(this IRasterBitmap raster, bool makeTransparent)
        {
            var bitmap = new Bitmap(System.Math.Max(1, raster.Width), System.Math.Max(1, raster.Height));
            if (makeTransparent)
                bitmap.MakeTransparent();
            return bitmap;
        }
    
        /// <summary>The raster as a bitmap, not made transparent.</summary>
        public static Bitmap ToBitmap(this IRasterBitmap raster) => ToBitmap(raster, false);

        /// <summary>The raster as a bitmap, its last row's colour made transparent when asked (called with the flag named transparentLastRow);
        /// none for no raster (a command whose icon the stand-in's icon library lacks).</summary>
        public static Bitmap ToBitmap(this IRasterBitmap raster, bool? transparentLastRow)
        {
            if (raster == null)
                return null;
            var bitmap = ToBitmap(raster, false);
            if (transparentLastRow == true)
                bitmap.MakeTransparent(bitmap.GetPixel(0, bitmap.Height - 1));
            return bitmap;
        }
    }
}
