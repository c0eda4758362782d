// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.TransformPointDelegate of the host application's SDK: moves one point of a line (PolySeg.Transform).
namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    /// <summary>Gives where a point goes.</summary>
    public delegate void TransformPointDelegate(Brimeto.Vce.Geometry.Point3D point, out Brimeto.Vce.Geometry.Point3D transformed);
}
