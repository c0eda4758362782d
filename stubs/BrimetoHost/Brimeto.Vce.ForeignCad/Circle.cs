// Stand-in for Brimeto.Vce.ForeignCad.Circle of the host application's SDK: a CAD circle.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD circle: centre, radius and the normal of its plane.</summary>
    public class Circle : ViewableEntity
    {
        public Circle(uint serialNumber) : base(serialNumber) { }
        public Point3D CenterPoint { get; set; }
        public double Radius { get; set; }
        public Vector3D Normal { get; set; } = Vector3D.ZAxis;
        public uint LineStyle { get; set; }
    }
}
