// Stand-in for Brimeto.Vce.Interfaces.PointCloud.ITriangleListForInspection of the host application's SDK: a member made of triangles that a scan can be inspected against.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface ITriangleListForInspection : IUnique
    {
    }
}
