using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Devices.IMU.Synchronization;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class GnssTrajectoryTests
    {
        [Fact]
        public void ASingleStationaryPointDoesNotSpanTheLine()
        {
            var start = new DateTime(2026, 12, 13, 12, 0, 0, DateTimeKind.Utc);
            var samples = new List<TrolleyIMUDataPoint>
            {
                new TrolleyIMUDataPoint(0, 0, 0, 1.435, 0, 0, 0),
                new TrolleyIMUDataPoint(1, 1, 1, 1.435, 0, 0, 0),
            };
            var rover = new List<GpsPoint> { new GpsPoint(start.AddSeconds(1), new Point3D(100, 201, 0), 0.01, 0.02) };
            var stationary = new List<GnssStationaryMeasurement>
            {
                new GnssStationaryMeasurement(new GpsPoint(start, new Point3D(100, 200, 0), 0.01, 0.02), 0),
            };

            var error = Assert.Throws<InvalidDataException>(() => GNSSOptimizedTrajectory.GetOptimizedTrajectory(
                samples, new List<IMUMeasurementLineInfo>(), new CoordinateOffset3D(0, 0, 0), rover, stationary, 1.435, 1.5, 0.05));
            Assert.Contains("does not correspond", error.Message);
        }
    }
}
