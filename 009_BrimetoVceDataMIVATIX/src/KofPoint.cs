/*
 * A point record holding a 3D position, a name and a feature code, all read-only from outside; the
 * arc and spiral records derive from it.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
    internal class KofPoint
    {
        public Point3D Point3D { get; private set; }

        public string Name { get; private set; }

        public string Featurecode { get; private set; }

        public KofPoint(Point3D point3D, string name, string fc)
        {
            Point3D = point3D;
            Name = name;
            Featurecode = fc;
        }
    }
}
