// Stand-in for Brimeto.Vce.Alignment.IVerticalPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Alignment
{
    /// <summary>A point of a vertical alignment: station (X) and elevation (Y).</summary>
    public interface IVerticalPoint
    {
        Brimeto.Vce.Geometry.Point3D AsPoint { get; }
    }
}
