// Stand-in for Brimeto.Sdk.UserInterfaces.IRasterBitmapService of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Makes raster images.</summary>
    public interface IRasterBitmapService
    {
        IRasterBitmap CreateBitmap(int width, int height);

        /// <summary>Reads an image from a stream (null when there is none), its background made transparent when asked.</summary>
        IRasterBitmap LoadBitmapFromStream(System.IO.Stream stream, bool makeTransparent);
    }
}
