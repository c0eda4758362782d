// Stand-in for Brimeto.Vce.Alignment.Linestring.IPointIdLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Alignment.Linestring
{
    /// <summary>An element placed on a project point (by its serial number).</summary>
    public interface IPointIdLocation : IElement
    {
        uint LocationSerialNumber { get; set; }
    }
}
