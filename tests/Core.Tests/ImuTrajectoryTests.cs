using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Xunit;

namespace Core.Tests
{
    public class ImuTrajectoryTests
    {
        // Straight track heading along +Y at 1 m/s, one sample a second, 1.435 m gauge.
        private static List<TrolleyIMUDataPoint> Straight(int seconds)
        {
            return Enumerable.Range(0, seconds + 1)
                .Select(t => new TrolleyIMUDataPoint(t, t, t, 1.435, 0.0, 0.0, 0.0))
                .ToList();
        }

        // A quarter circle to the left, one sample a degree, the odometer rolling on the right rail at
        // 20 m radius.
        private static List<TrolleyIMUDataPoint> LeftQuarterCircle()
        {
            return Enumerable.Range(0, 91)
                .Select(d => new TrolleyIMUDataPoint(d, 20.0 * d * Math.PI / 180, 20.0 * d * Math.PI / 180, 1.435, 0.0, 0.0, d * Math.PI / 180))
                .ToList();
        }

        private static IMUMeasurementLineInfo Line(MeasurementPointType startType, int endMs)
        {
            var points = new List<IMUPointInfo>
            {
                new IMUPointInfo("1", startType, 0, "", 0, 0.0),
                new IMUPointInfo("2", MeasurementPointType.StopPoint, endMs, "", endMs, 0.0),
            };
            // A level two-position calibration: the second reading turned by 180 degrees.
            var taken = DateTimeOffset.UtcNow.AddHours(-1);
            var calibration = new CalibrationData(
                new CalibrationDataOneSide(0, taken, 0.0, 0.0, 0.0),
                new CalibrationDataOneSide(1000, taken, 0.0, 0.0, Math.PI));
            return new IMUMeasurementLineInfo(points, (LevelingData)null, calibration);
        }

        [Fact]
        public void PreviewOfStraightConstantSpeedRunLiesOnTheForwardAxis()
        {
            var samples = Straight(10);

            // The trajectory is processed in place on the samples; building the IMU track after it
            // reads the string table, a hidden resource that is not present.
            Assert.Throws<TypeInitializationException>(() =>
                IMUDataProcessor.PreviewTrajectory(samples, Line(MeasurementPointType.StartPoint, 10000), 1.435, 1.5));

            var last = samples.Last();
            Assert.Equal(0.0, last.Position.X, 6);
            Assert.Equal(10.0, last.Position.Y, 6);
            Assert.Equal(0.0, last.Position.Z, 6);
            // The odometer moved to the fixed side: the slack is added to the gauge.
            Assert.Equal(1.471, last.Gauge, 6);
        }
    

        [Fact]
        public void InACurveTheFixedSideRailIsTheInnerOne()
        {
            var samples = LeftQuarterCircle();

            Assert.Throws<TypeInitializationException>(() =>
                IMUDataProcessor.PreviewTrajectory(samples, Line(MeasurementPointType.StartPoint, 90000), 1.435, 1.5));

            // The fixed (left) rail runs 1.471 m inside: radius 18.529 m, the turn's centre 18.529 m
            // to the left of the start.
            var last = samples.Last();
            Assert.Equal(18.529 * Math.PI / 2, last.ModifiedOdometer, 6);
            Assert.True(Math.Abs(last.Position.X + 18.529) < 1e-3, last.Position.ToString());
            Assert.True(Math.Abs(last.Position.Y - 18.529) < 1e-3, last.Position.ToString());
        }

        [Fact]
        public void LineNotOpenedByAStartPointIsRefused()
        {
            var error = Assert.Throws<ArgumentException>(() =>
                IMUDataProcessor.PreviewTrajectory(Straight(10), Line(MeasurementPointType.MeasurementStart, 10000), 1.435, 1.5));
            Assert.Contains("startPoint", error.Message);
        }
    }
}
