// Stand-in for Brimeto.Vce.ForeignCad.Ellipse of the host application's SDK: a CAD ellipse (only its centre is read here).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class Ellipse : ViewableEntity
    {
        public Ellipse(uint serialNumber) : base(serialNumber) { }

        public Point3D CenterPoint { get; set; }
    }
}
