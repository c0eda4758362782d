// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a point of a camera's image, u from the left and v from
// the top edge, both from 0 to 1.
namespace Brimeto.Sde
{
    public struct PointUV
    {
        public PointUV(double u, double v)
        {
            U = u;
            V = v;
        }

        public double U { get; }
        public double V { get; }
    }
}
