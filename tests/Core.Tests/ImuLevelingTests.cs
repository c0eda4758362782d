using System;
using System.Collections.Generic;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.IMU.Models;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.IMU.MotionDetection;
using Xunit;

namespace Core.Tests
{
    public class ImuLevelingTests
    {
        private static ImuDataMessage Sample(int timestampMs, int odometer)
        {
            // At rest: gravity along -Z, 10 ms integration, small fixed attitude.
            return new ImuDataMessage
            {
                TimestampMs = timestampMs,
                OdometerRaw = odometer,
                AccelerationX = 0.0,
                AccelerationY = 0.0,
                AccelerationZ = -0.0981,
                AccelerometerIntegralTime = 0.01,
                GyroIntegralTime = 0.01,
                Roll = 0.01,
                Pitch = 0.02,
                Yaw = 1.0,
            };
        }

        // Job: a trolley standing still for the leveling time yields one leveling.
        [Fact]
        public void TrolleyAtRestForTenSeconds_GivesALeveling()
        {
            var detector = new MotionDetector(100);
            var levelings = new List<LevelingData>();
            detector.SecondElapsed += (s, e) => { };
            detector.LevelingAvailable += (s, e) => levelings.Add(e.Leveling);

            for (int i = 1; i <= 1000; i++)
            {
                detector.Update(Sample(i * 10, 500), false);
            }

            Assert.Single(levelings);
            Assert.Equal(-9.81, levelings[0].AccelZ, 9);
            Assert.Equal(0.01, levelings[0].Roll, 12);
            Assert.Equal(1000, levelings[0].DataCount);
        }

        [Fact]
        public void MovingOdometer_IsReportedAsInstable()
        {
            var detector = new MotionDetector(100);
            detector.SecondElapsed += (s, e) => { };
            MotionDetectorStatus status = MotionDetectorStatus.Idle;

            for (int i = 1; i <= 100; i++)
            {
                status = detector.Update(Sample(i * 10, 500 + i), false);
            }

            Assert.Equal(MotionDetectorStatus.InstableOdometer, status);
        }

        // Job: detection runs with no countdown listener, and the leveling it gives can be printed.
        [Fact]
        public void DetectorWithoutSecondListener_GivesAPrintableLeveling()
        {
            var detector = new MotionDetector(100);
            var levelings = new List<LevelingData>();
            detector.LevelingAvailable += (s, e) => levelings.Add(e.Leveling);

            for (int i = 1; i <= 1000; i++)
            {
                detector.Update(Sample(i * 10, 500), false);
            }

            Assert.Single(levelings);
            Assert.StartsWith("Accel(<", levelings[0].ToString());
        }

        // Job: IMU calibration in two positions turned 180 degrees gives the mechanical offsets,
        // which the leveling then takes off its roll and pitch.
        [Fact]
        public void TwoPositionCalibration_RemovesTheMechanicalOffsets()
        {
            var now = DateTimeOffset.UtcNow;
            var calibrationData = new CalibrationData(
                new CalibrationDataOneSide(0, now, 0.03, -0.01, 0.0),
                new CalibrationDataOneSide(1000, now, -0.01, 0.05, Math.PI));
            IMUCalibration calibration = IMUCalibration.CalibrateRollPitch(calibrationData);

            var values = new double[27];
            values[2] = -9.81;
            var leveling = new LevelingData(0, 0, 1000, 100, values);
            leveling.GetRollPitch(calibration, out double roll, out double pitch);

            Assert.Equal(0.01, calibration.MechanicalRollOffset, 12);
            Assert.Equal(0.02, calibration.MechanicalPitchOffset, 12);
            Assert.Equal(-0.01, roll, 12);
            Assert.Equal(-0.02, pitch, 12);
            Assert.Throws<ArgumentNullException>(() => leveling.GetRollPitch(null, out roll, out pitch));
        }
    }
}
