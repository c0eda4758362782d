// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.ARCSEG of the host application's SDK: the arc segment under its older name.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    public class ARCSEG : Arc
    {
        public ARCSEG(Point3D beginPoint, Point3D endPoint, double radius) : base(beginPoint, endPoint, radius) { }
    }
}
