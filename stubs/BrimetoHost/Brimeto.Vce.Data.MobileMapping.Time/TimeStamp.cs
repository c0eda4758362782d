// Stand-in for Brimeto.Vce.Data.MobileMapping.Time.TimeStamp of the host application's SDK: a GPS time, as seconds since
// the GPS epoch (1980-01-06 UTC); a time stamp made without a time is not valid.
using System;

namespace Brimeto.Vce.Data.MobileMapping.Time
{
    public class TimeStamp : IComparable<TimeStamp>
    {
        private static readonly DateTime GpsEpoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        public TimeStamp()
            : this(double.NaN)
        {
        }

        public TimeStamp(double gpsSeconds)
        {
            GpsSeconds = gpsSeconds;
        }

        /// <summary>Seconds since the GPS epoch.</summary>
        public double GpsSeconds { get; }

        public bool IsValid => !double.IsNaN(GpsSeconds);

        /// <summary>The GPS time of a UTC time, GPS being ahead of UTC by the leap seconds.</summary>
        public static TimeStamp FromDateTime(DateTime utcTime, double gpsUtcLeapSeconds)
            => new TimeStamp((utcTime.ToUniversalTime() - GpsEpoch).TotalSeconds + gpsUtcLeapSeconds);

        public int CompareTo(TimeStamp other) => other == null ? 1 : GpsSeconds.CompareTo(other.GpsSeconds);

        public override string ToString() => GpsSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
    
        /// <summary>The GPS time of a UTC time (as FromDateTime).</summary>
        public static TimeStamp FromUtcDateTime(DateTime utcTime, double gpsUtcLeapSeconds) => FromDateTime(utcTime, gpsUtcLeapSeconds);
    
    
        /// <summary>Seconds between two GPS times.</summary>
        public static double operator -(TimeStamp a, TimeStamp b) => a.GpsSeconds - b.GpsSeconds;

        /// <summary>The time as a date (the stand-in's time stamp keeps no leap seconds: the GPS time scale).</summary>
        public DateTime UtcDateTime => GpsEpoch.AddSeconds(GpsSeconds);

        /// <summary>Seconds since the start of the GPS week.</summary>
        public double GpsWeekSeconds => GpsSeconds - Math.Floor(GpsSeconds / 604800.0) * 604800.0;

        /// <summary>The earliest valid time: the GPS epoch.</summary>
        public static TimeStamp EarliestValidTimeStamp => new TimeStamp(0.0);
    }
}
