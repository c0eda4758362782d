// Stand-in for Brimeto.Geodetic.Math.GPSTime of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>A GPS week and seconds of week for a date and time.</summary>
    public class GPSTime
    {
        private static readonly DateTime Epoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The given time is UTC when isUtc is true (GPS is ahead of UTC by the leap seconds since 1980: 18).</summary>
        public GPSTime(int year, int month, int day, int hour, int minute, double second, bool isUtc)
        {
            double total = (new DateTime(year, month, day, hour, minute, 0, DateTimeKind.Utc) - Epoch).TotalSeconds + second + (isUtc ? 18 : 0);
            Week = (int)System.Math.Floor(total / 604800.0);
            Seconds = total - Week * 604800.0;
        }

        /// <summary>The GPS time of a UTC date and time.</summary>
        public GPSTime(DateTime utc)
            : this(utc.ToUniversalTime().Year, utc.ToUniversalTime().Month, utc.ToUniversalTime().Day, utc.ToUniversalTime().Hour, utc.ToUniversalTime().Minute,
                  utc.ToUniversalTime().Second + utc.ToUniversalTime().Millisecond / 1000.0, true)
        {
        }

        public int Week { get; }
        public double Seconds { get; }

        /// <summary>No time: the GPS epoch (week 0, second 0).</summary>
        public static GPSTime Empty => new GPSTime(Epoch);

        private double Total => Week * 604800.0 + Seconds;
        public static bool operator >(GPSTime a, GPSTime b) => a.Total > b.Total;
        public static bool operator <(GPSTime a, GPSTime b) => a.Total < b.Total;
        public static bool operator >=(GPSTime a, GPSTime b) => a.Total >= b.Total;
        public static bool operator <=(GPSTime a, GPSTime b) => a.Total <= b.Total;
    }
}
