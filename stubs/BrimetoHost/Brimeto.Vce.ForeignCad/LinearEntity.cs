// Stand-in for Brimeto.Vce.ForeignCad.LinearEntity of the host application's SDK: a CAD entity drawn as lines in its own axes.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public abstract class LinearEntity : ViewEntityWithExtrusion
    {
        protected LinearEntity(uint serialNumber) : base(serialNumber) { }

        /// <summary>The matrix from an entity's own axes (by the arbitrary axis rule of drawing files) to the world's, for its normal.</summary>
        public static Matrix4D MakeTransformMatrix(Vector3D normal)
        {
            double len = System.Math.Sqrt(normal.X * normal.X + normal.Y * normal.Y + normal.Z * normal.Z);
            double nx = normal.X / len, ny = normal.Y / len, nz = normal.Z / len;
            // Ax = (Wy or Wz) x N, Ay = N x Ax.
            double ax, ay, az;
            if (System.Math.Abs(nx) < 1.0 / 64.0 && System.Math.Abs(ny) < 1.0 / 64.0) { ax = nz; ay = 0.0; az = -nx; }
            else { ax = -ny; ay = nx; az = 0.0; }
            double al = System.Math.Sqrt(ax * ax + ay * ay + az * az);
            ax /= al; ay /= al; az /= al;
            double bx = ny * az - nz * ay, by = nz * ax - nx * az, bz = nx * ay - ny * ax;
            return new Matrix4D(ax, bx, nx, 0.0, ay, by, ny, 0.0, az, bz, nz, 0.0, 0.0, 0.0, 0.0, 1.0);
        }
        /// <summary>The line weight it is drawn with.</summary>
        public int Weight { get; set; }
    }
}
