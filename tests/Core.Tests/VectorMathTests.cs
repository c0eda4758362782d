using System;
using Brimeto.Rw.Core.Devices.IMU;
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
    }
}
