using Brimeto.Rw.Core.IMU.Models;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// stores the timestampMs and odometer count of an IMU trigger signal
    /// </summary>
    public struct IMUTriggerSignal
    {
        #region Properties

        /// <summary>
        /// The system timer milliseconds as inside the imu logfile
        /// </summary>
        public readonly int TriggerTimestampMs;

        /// <summary>
        /// the odometer count in raw unit ticks
        /// </summary>
        public readonly int OdometerRaw;

        /// <summary>
        /// the odometer count difference to the previous trigger signal in raw unit ticks
        /// </summary>
        public readonly int DeltaOdometerRaw;

        #endregion
        /// <summary>
        /// DeltaOdometerRaw is the tick difference to the previous trigger signal and is not
        /// checked against OdometerRaw.
        /// </summary>
        public IMUTriggerSignal(int triggerTimestampMs, int odometerRaw, int deltaOdometerRaw)
        {
            TriggerTimestampMs = triggerTimestampMs;
            OdometerRaw = odometerRaw;
            DeltaOdometerRaw = deltaOdometerRaw;
        }

        public override string ToString()
        {
            return TriggerTimestampMs.ToString();
        }

        /// <summary>
        /// The trigger time is next.LastTriggerMs. The odometer at that time is linearly
        /// interpolated between the prev and next messages and rounded to whole ticks. The delta is
        /// the full odometer change from prev to next.
        /// </summary>
        public static IMUTriggerSignal InterpolateFrom(ImuDataMessage prev, ImuDataMessage next)
        {

            var time0 = next.LastTriggerMs;
            var time1 = prev.TimestampMs;
            var time2 = next.TimestampMs;
            // Throws if the trigger is unchanged since prev, meaning there is no new trigger, or
            // if both messages share a timestamp, which would make the interpolation divide by
            // zero.
            if (prev.LastTriggerMs == time0 || time1 == time2) throw new System.InvalidOperationException();

            //odometer
            int odo0 = prev.OdometerRaw;
            int odo1 = (int)System.Math.Round(Core.Interpolation.Functions.LinearInterpolation.Interpolate(time0, time1, time2, odo0, next.OdometerRaw));
            int odo2 = next.OdometerRaw;

            return new IMUTriggerSignal(time0, odo1, odo2 - odo0);
        }
    }
}
