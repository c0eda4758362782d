// Stand-in for Brimeto.Vce.Geometry.BiVector3D of the host application's SDK: three rotation angles (radians) about the X, Y and Z axes.
namespace Brimeto.Vce.Geometry
{
    public struct BiVector3D
    {
        public double X;
        public double Y;
        public double Z;

        public BiVector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        /// <summary>The rotations about X, Y and Z under the names the mobile-mapping calibration reads them by.</summary>
        public double f { get => X; set => X = value; }
        public double g { get => Y; set => Y = value; }
        public double h { get => Z; set => Z = value; }
    }
}
