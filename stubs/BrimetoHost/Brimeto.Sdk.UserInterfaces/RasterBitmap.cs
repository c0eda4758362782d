// Stand-in for the host application's raster image (Brimeto.Sdk.UserInterfaces): a bitmap and its size.
using System.Drawing;

namespace Brimeto.Sdk.UserInterfaces
{
    public class RasterBitmap : IRasterBitmap
    {
        public RasterBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
        public int Width => Bitmap.Width;
        public int Height => Bitmap.Height;

        public IRasterBitmap ApplyDrawingOperations(System.Action<IRasterDrawingOperations> operations, bool applyToThisBitmap = false)
        {
            var target = applyToThisBitmap ? this : new RasterBitmap(new Bitmap(Bitmap));
            using (var drawing = new GdiRasterDrawingOperations(target.Bitmap))
                operations(drawing);
            return target;
        }
    }
}
