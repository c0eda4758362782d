/*
 * A point record that also carries an arc radius R, which is set only at construction.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
    internal class KofArc : KofPoint
    {
        public double R { get; private set; }

        public KofArc(Point3D point3D, string name, string fc, double r)
            : base(point3D, name, fc)
        {
            R = r;
        }
    }
}
