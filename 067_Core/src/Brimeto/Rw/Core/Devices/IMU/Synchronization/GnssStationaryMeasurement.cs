namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
    /// <summary>
    /// A GNSS position taken while the trolley stood still, with the trolley's time stamp of that
    /// stop (milliseconds of the trolley clock).
    /// </summary>
    public class GnssStationaryMeasurement
    {
        public GnssStationaryMeasurement(GpsPoint measurement, int trolleyTimestampMs)
        {
            Measurement = measurement;
            TrolleyTimestampMs = trolleyTimestampMs;
        }

        public GpsPoint Measurement { get; }

        public int TrolleyTimestampMs { get; }
    }
}
