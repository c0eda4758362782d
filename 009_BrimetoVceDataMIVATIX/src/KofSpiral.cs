/*
 * A point record that also carries a spiral parameter A, which is set only at construction.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
    internal class KofSpiral : KofPoint
    {
        public double A { get; private set; }

        public KofSpiral(Point3D point3D, string name, string fc, double a)
            : base(point3D, name, fc)
        {
            A = a;
        }
    }
}
