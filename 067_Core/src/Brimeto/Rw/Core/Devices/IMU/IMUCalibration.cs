using System;
using System.Collections.Generic;
using Brimeto.Rw.Core.IMU.Models.Config;

namespace Brimeto.Rw.Core.Devices.IMU
{
    /// <summary>
    /// The mechanical roll and pitch offsets of the IMU in the trolley, from a calibration in two
    /// positions turned 180 degrees against each other: the true roll and pitch change sign with
    /// the turn while the offsets stay, so the offsets are the means of the two readings.
    /// </summary>
    public sealed class IMUCalibration
    {
        private IMUCalibration(double mechanicalRollOffset, double mechanicalPitchOffset)
        {
            this.MechanicalRollOffset = mechanicalRollOffset;
            this.MechanicalPitchOffset = mechanicalPitchOffset;
        }

        public double MechanicalRollOffset { get; }

        public double MechanicalPitchOffset { get; }

        public static IMUCalibration CalibrateRollPitch(CalibrationData calibrationData)
        {
            if (calibrationData == null)
            {
                throw new ArgumentNullException(nameof(calibrationData));
            }

            return new IMUCalibration(
                (calibrationData.Side1.Roll + calibrationData.Side2.Roll) / 2.0,
                (calibrationData.Side1.Pitch + calibrationData.Side2.Pitch) / 2.0);
        }

        /// <summary>
        /// Removes the offsets from the roll and pitch of every point.
        /// </summary>
        public void ApplyCorrections(IEnumerable<TrolleyIMUDataPoint> points)
        {
            foreach (TrolleyIMUDataPoint point in points)
            {
                point.ApplyLevelingRotation(-this.MechanicalRollOffset, -this.MechanicalPitchOffset);
            }
        }
    }
}
