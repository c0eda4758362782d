// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.Point of the host application's SDK: a plain point node, made on its own to be inserted into a line.
namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    public class Point : Node
    {
        public Point(Brimeto.Vce.Geometry.Point3D position)
            : base(new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { position }), 0)
        {
        }
    }
}
