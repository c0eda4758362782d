// Stand-in for Brimeto.Vce.Alignment.Linestring.IXYZLocation of the host application's SDK: an element placed by its coordinates.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IXYZLocation
    {
        Point3D Position { get; set; }
    }
}
