// Stand-in for Brimeto.Sdk.UserInterfaces.IRasterBitmapService of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Makes raster images.</summary>
    public interface IRasterBitmapService
    {
        IRasterBitmap CreateBitmap(int width, int height);
    }
}
