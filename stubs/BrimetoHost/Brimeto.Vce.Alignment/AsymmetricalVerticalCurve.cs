// Stand-in for Brimeto.Vce.Alignment.AsymmetricalVerticalCurve of the host application's SDK: a curve with different lengths before and after its intersection point. The stand-in's profiles make none.
namespace Brimeto.Vce.Alignment
{
    public class AsymmetricalVerticalCurve : VerticalSegment
    {
        public AsymmetricalVerticalCurve(Brimeto.Vce.Geometry.Point3D approachPivc) { ApproachPIVC = approachPivc; }

        public Brimeto.Vce.Geometry.Point3D ApproachPIVC { get; }

        public VerticalPoint HPT { get; set; }
        public VerticalPoint LPT { get; set; }
    }
}
