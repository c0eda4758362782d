// Stand-in for Brimeto.Vce.Alignment.VerticalPT of the host application's SDK: an intersection point of two grades with no curve through it.
namespace Brimeto.Vce.Alignment
{
    public class VerticalPT : VerticalSegment
    {
        public VerticalPT(Brimeto.Vce.Geometry.Point3D pivc) { PIVC = pivc; }

        /// <summary>The intersection point (station in X, elevation in Y).</summary>
        public Brimeto.Vce.Geometry.Point3D PIVC { get; }
    }
}
