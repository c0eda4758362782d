using System;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.IMU.AlignmentExternal
{
    /// <summary>
    /// An attitude held as a unit quaternion (w, x, y, z), turned on by small body-frame rotation
    /// increments. A reference type: whoever holds it sees every turn.
    /// </summary>
    public sealed class PseudoQuaternion
    {
        private double w, x, y, z;

        /// <summary>
        /// The attitude of the rotation matrix (Shepperd's method).
        /// </summary>
        public PseudoQuaternion(Matrix3D m)
        {
            double trace = m.M11 + m.M22 + m.M33;
            if (trace > 0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2.0;
                w = 0.25 * s;
                x = (m.M32 - m.M23) / s;
                y = (m.M13 - m.M31) / s;
                z = (m.M21 - m.M12) / s;
            }
            else if (m.M11 > m.M22 && m.M11 > m.M33)
            {
                double s = Math.Sqrt(1.0 + m.M11 - m.M22 - m.M33) * 2.0;
                w = (m.M32 - m.M23) / s;
                x = 0.25 * s;
                y = (m.M12 + m.M21) / s;
                z = (m.M13 + m.M31) / s;
            }
            else if (m.M22 > m.M33)
            {
                double s = Math.Sqrt(1.0 + m.M22 - m.M11 - m.M33) * 2.0;
                w = (m.M13 - m.M31) / s;
                x = (m.M12 + m.M21) / s;
                y = 0.25 * s;
                z = (m.M23 + m.M32) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m.M33 - m.M11 - m.M22) * 2.0;
                w = (m.M21 - m.M12) / s;
                x = (m.M13 + m.M31) / s;
                y = (m.M23 + m.M32) / s;
                z = 0.25 * s;
            }
            Normalize();
        }

        public Matrix3D GetRotationMatrix()
        {
            return new Matrix3D(
                1 - 2 * (y * y + z * z), 2 * (x * y - w * z), 2 * (x * z + w * y),
                2 * (x * y + w * z), 1 - 2 * (x * x + z * z), 2 * (y * z - w * x),
                2 * (x * z - w * y), 2 * (y * z + w * x), 1 - 2 * (x * x + y * y));
        }

        /// <summary>
        /// Turns the attitude by the rotation vector (axis times angle in radians) given in the
        /// body frame.
        /// </summary>
        public void AddDifferentialRotation(Vector3D rotation)
        {
            double angle = rotation.Length();
            if (angle <= 0)
            {
                return;
            }
            double half = angle / 2.0;
            double s = Math.Sin(half) / angle;
            double dw = Math.Cos(half), dx = rotation.X * s, dy = rotation.Y * s, dz = rotation.Z * s;
            double nw = w * dw - x * dx - y * dy - z * dz;
            double nx = w * dx + x * dw + y * dz - z * dy;
            double ny = w * dy - x * dz + y * dw + z * dx;
            double nz = w * dz + x * dy - y * dx + z * dw;
            w = nw; x = nx; y = ny; z = nz;
            Normalize();
        }

        /// <summary>
        /// Roll, pitch and yaw of the attitude in the Z-Y-X sequence of
        /// <see cref="Matrix3D.EulerAnglesFromRotationMatrix"/>.
        /// </summary>
        public (double Roll, double Pitch, double Yaw) TaitBryanAngles()
        {
            double[] angles = GetRotationMatrix().EulerAnglesFromRotationMatrix();
            return (angles[0], angles[1], angles[2]);
        }

        private void Normalize()
        {
            double n = Math.Sqrt(w * w + x * x + y * y + z * z);
            w /= n; x /= n; y /= n; z /= n;
        }
    }
}
