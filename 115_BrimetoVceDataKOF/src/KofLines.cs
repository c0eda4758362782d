/*
 * Hold the records read from KOF data. KofPoint carries a position, a name and a feature code, and
 * KofSpiral and KofArc each add one number, A or R. Private setters fix every value at
 * construction.
 */
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.KOF
{
    internal class KofPoint
    {
        public Point3D Point3D { get; private set; }
        public string Name { get; private set; }
        public string Featurecode { get; private set; }
        /// <summary>
        /// Arguments are stored as given, with no checks, so null or empty names and codes are
        /// kept.
        /// </summary>
        public KofPoint(Point3D point3D, string name, string featerCode)
        {
            Point3D = point3D;
            Name = name;
            Featurecode = featerCode;
        }
    }
    internal class KofSpiral : KofPoint
    {
        public double A { get; private set; }
        /// <summary>
        /// A is stored unchanged, and no range is enforced.
        /// </summary>
        public KofSpiral(Point3D point3D, string name, string featerCode, double a) : base(point3D, name, featerCode)
        {
            A = a;
        }
    }
    internal class KofArc : KofPoint
    {
        public double R { get; private set; }
        public KofArc(Point3D point3D, string name, string featerCode, double r) : base(point3D, name, featerCode)
        {
            R = r;
        }
    }
}
