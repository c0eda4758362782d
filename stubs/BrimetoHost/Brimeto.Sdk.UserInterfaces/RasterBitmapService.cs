// Stand-in for the host application's raster image service (Brimeto.Sdk.UserInterfaces): GDI+ bitmaps.
using System.Drawing;

namespace Brimeto.Sdk.UserInterfaces
{
    public class RasterBitmapService : IRasterBitmapService
    {
        public IRasterBitmap CreateBitmap(int width, int height) => new RasterBitmap(new Bitmap(width, height));

        public IRasterBitmap LoadBitmapFromStream(System.IO.Stream stream, bool makeTransparent)
        {
            if (stream == null)
                return null;
            var bitmap = new Bitmap(stream);
            if (makeTransparent)
                bitmap.MakeTransparent();
            return new RasterBitmap(bitmap);
        }
    }
}
