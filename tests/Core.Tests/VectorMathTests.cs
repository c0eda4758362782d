using System;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.PatternMatching;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class VectorMathTests
    {
        // Job: the IMU frame from yaw, pitch and roll, and the angles read back from it.
        [Fact]
        public void CoordinateSystemFromYawPitchRoll_GivesTheAnglesBack()
        {
            TrolleyIMUDataPoint.ComputeCoordinateSystem(0.3, 0.1, -0.05, out Vector3D fw, out Vector3D ri, out Vector3D up);

            Assert.Equal(0.3, TrolleyIMUDataPoint.GetYaw(fw), 12);
            Assert.Equal(0.1, TrolleyIMUDataPoint.GetPitch(fw), 12);
            Assert.Equal(0.0, Vector3D.DotProduct(fw, ri), 12);
            Assert.Equal(0.0, Vector3D.DotProduct(fw, up), 12);
            Assert.Equal(1.0, fw.Length(), 12);
        }

        [Fact]
        public void QuarterTurnYaw_TurnsForwardFromNorthToWest()
        {
            // Yaw turns counter-clockwise about Z: forward (0,1,0) becomes (-1,0,0).
            TrolleyIMUDataPoint.ComputeCoordinateSystem(Math.PI / 2, 0, 0, out Vector3D fw, out Vector3D ri, out Vector3D up);

            Assert.Equal(-1.0, fw.X, 12);
            Assert.Equal(0.0, fw.Y, 12);
            Assert.Equal(1.0, ri.Y, 12);
            Assert.Equal(1.0, up.Z, 12);
        }

        [Fact]
        public void RotateSourceOntoTarget_MapsTheSourceOntoTheTarget()
        {
            Matrix3D m = Matrix3D.Rotate(new Vector3D(1, 0, 0), new Vector3D(0, 0, 2));

            Vector3D r = m * new Vector3D(3, 0, 0);

            Assert.Equal(0.0, r.X, 12);
            Assert.Equal(0.0, r.Y, 12);
            Assert.Equal(3.0, r.Z, 12);
        }

        [Fact]
        public void CrossProductAndAngle_FollowTheRightHandRule()
        {
            Assert.Equal(Vector3D.ZAxis, Vector3D.CrossProduct(Vector3D.XAxis, Vector3D.YAxis));
            Assert.Equal(Math.PI / 2, Vector3D.Angle(Vector3D.XAxis, new Vector3D(0, 5, 0)), 12);
            Assert.Throws<DivideByZeroException>(() => Vector3D.Zero.Normalize());
        }

        [Fact]
        public void InverseOfAGeneralMatrix_TimesTheMatrixGivesIdentity()
        {
            var m = new Matrix3D(2, 1, 0, 0, 3, 1, 5, 0, 4);

            Matrix3D p = m * m.Invert();

            double[] expected = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
            double[] actual = { p.M11, p.M12, p.M13, p.M21, p.M22, p.M23, p.M31, p.M32, p.M33 };
            for (int i = 0; i < 9; i++)
            {
                Assert.Equal(expected[i], actual[i], 12);
            }
        }

        [Fact]
        public void Vector2DWithDecimalPlaces_IsRounded()
        {
            Assert.Equal("{1.23, -4.57}", new Vector2D(1.234, -4.567).ToString(2));
        }

        // Job: one alignment step from a shifted start estimate maps the source onto the reference.
        [Fact]
        public void IcpStepFromAShiftedEstimate_MapsSourceOntoReference()
        {
            var src3 = new[] { new Point3D(0, 0, 0), new Point3D(3, 0, 0), new Point3D(0, 4, 0), new Point3D(0, 0, 5) };
            Matrix3D r3 = Matrix3D.Rotate(Vector3D.ZAxis, 0.1);
            var t3 = new Vector3D(1, 2, 0.5);
            var ref3 = Array.ConvertAll(src3, s => r3 * s + t3);
            var icp3 = new IterativeClosestPoint3D(src3, ref3, Matrix3D.Identity, new Vector3D(1.1, 2, 0.5)) { WeightingFunction = (a, b) => 1.0 };

            Assert.True(icp3.SingleStep());
            for (int i = 0; i < src3.Length; i++)
            {
                Assert.Equal(0.0, Point3D.Distance(icp3.Rotation * src3[i] + icp3.Translation, ref3[i]), 9);
            }

            var src2 = new[] { new Point2D(0, 0), new Point2D(3, 0), new Point2D(0, 4), new Point2D(5, 5) };
            Matrix2D r2 = Matrix2D.Rotate(0.1);
            var t2 = new Vector2D(1, 2);
            var ref2 = Array.ConvertAll(src2, s => r2 * s + t2);
            var icp2 = new IterativeClosestPoint2D(src2, ref2, Matrix2D.Identity, new Vector2D(1.1, 2)) { WeightingFunction = (a, b) => 1.0 };

            Assert.True(icp2.SingleStep());
            for (int i = 0; i < src2.Length; i++)
            {
                Assert.Equal(0.0, Point2D.Distance(icp2.Rotation * src2[i] + icp2.Translation, ref2[i]), 9);
            }
        }
    }
}
