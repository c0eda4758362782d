// Stand-in for Brimeto.Vce.Alignment.VerticalArc of the host application's SDK: a circular vertical curve through a point. The stand-in's profiles make none.
namespace Brimeto.Vce.Alignment
{
    public class VerticalArc : VerticalSegment
    {
        public VerticalArc(double distance, double elevation)
        {
            Distance = distance;
            VerticalPointElevation = elevation;
        }

        public double Distance { get; }
        public double VerticalPointElevation { get; }

        public VerticalPoint HPT { get; set; }
        public VerticalPoint LPT { get; set; }
    }
}
