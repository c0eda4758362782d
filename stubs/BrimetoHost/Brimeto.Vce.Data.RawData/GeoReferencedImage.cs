// Stand-in for Brimeto.Vce.Data.RawData.GeoReferencedImage of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>An image placed in the project by its georeference.</summary>
    public class GeoReferencedImage
    {
    }
}
