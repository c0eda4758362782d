// Stand-in for Brimeto.Sdk.UserInterfaces.BitmapEncodingFormats of the host application's SDK: used by raster bitmaps; no value of it is named by the parts.
namespace Brimeto.Sdk.UserInterfaces
{
    public enum BitmapEncodingFormats
    {
    }
}
