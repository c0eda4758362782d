// Stand-in for Brimeto.Vce.Alignment.VerticalPoint of the host application's SDK: a fixed point of a profile (its station and elevation).
namespace Brimeto.Vce.Alignment
{
    public class VerticalPoint : VerticalSegment, IVerticalPoint
    {
        public VerticalPoint(double distance, double elevation)
        {
            Distance = distance;
            VerticalPointElevation = elevation;
        }

        /// <summary>The station (distance along the alignment).</summary>
        public double Distance { get; }

        public double VerticalPointElevation { get; }

        /// <summary>The point as station (X) and elevation (Y).</summary>
        public Brimeto.Vce.Geometry.Point3D AsPoint => new Brimeto.Vce.Geometry.Point3D(Distance, VerticalPointElevation);
    }
}
