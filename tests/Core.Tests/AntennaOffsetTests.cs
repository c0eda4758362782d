using System;
using Brimeto.Rw.Core.Devices.GNSS;
using Brimeto.Rw.Core.Devices.Tribrachs;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class AntennaOffsetTests
    {
        // Job: the offset between the trolley origin and the antenna phase center, through the
        // tribrach the antenna sits on.
        [Fact]
        public void AntennaOnFixedTribrach_OffsetIsTheSumOfTheHeights()
        {
            var tribrach = new FixedTribrach();
            var antenna = new GNSSAntenna("test", 0.1, 0.05) { PickUpPoint = tribrach.PupExtension };

            Point3D down = antenna.CalculateOffsetFromPhaseCenterToOrigin();
            Point3D up = antenna.CalculateOffsetFromOriginToPhaseCenter();

            // 0.054 (tribrach) + 0.1 (antenna height) + 0.05 (phase center) = 0.204
            Assert.Equal(0.0, down.X, 12);
            Assert.Equal(0.0, down.Y, 12);
            Assert.Equal(-0.204, down.Z, 12);
            Assert.Equal(0.204, up.Z, 12);
            Assert.Same(antenna, tribrach.PupExtension.PickUpee);
        }

        [Fact]
        public void TiltedTribrach_MovesThePhaseCenterSidewaysAlongTheTiltedColumn()
        {
            // Lower height 0.048, tilt, upper height 0.117 along the tilted column; the antenna
            // height is added straight up in the origin frame.
            var tribrach = new GEDOTribrach20 { Inclination = Angle.FromDeg(30), Gradient = Angle.FromRad(0) };
            var antenna = new GNSSAntenna("test", 0.1, 0.0) { PickUpPoint = tribrach.PupExtension };

            Point3D up = antenna.CalculateOffsetFromOriginToPhaseCenter();

            Assert.Equal(0.5 * 0.117, up.X, 12);
            Assert.Equal(0.0, up.Y, 12);
            Assert.Equal(0.048 + Math.Sqrt(3) / 2 * 0.117 + 0.1, up.Z, 12);
        }

        [Fact]
        public void MovingAnAntennaToAnotherPickUpPoint_DetachesItFromTheFirst()
        {
            var first = new FixedTribrach();
            var second = new FixedTribrach();
            var antenna = new GNSSAntenna("test", 0.1, 0.05) { PickUpPoint = first.PupExtension };

            antenna.PickUpPoint = second.PupExtension;

            Assert.Null(first.PupExtension.PickUpee);
            Assert.Same(antenna, second.PupExtension.PickUpee);
        }

        [Fact]
        public void AntennaOnAnUnmountedTribrach_HasNoHeightToDisplay()
        {
            var tribrach = new FixedTribrach();
            var antenna = new GNSSAntenna("test", 0.1, 0.05) { PickUpPoint = tribrach.PupExtension };

            Assert.True(double.IsNaN(antenna.GetAntennaHeightToDisplay()));
        }
    }
}
