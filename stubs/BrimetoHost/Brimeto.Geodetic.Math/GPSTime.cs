// Stand-in for Brimeto.Geodetic.Math.GPSTime of the host application's SDK: a GPS time: week and seconds of week since 1980-01-06, from UTC with the 18 leap seconds in force since 2017.
using System;

namespace Brimeto.Geodetic.Math
{
    public struct GPSTime
    {
        public static readonly DateTime Epoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
        public const int LeapSeconds = 18;

        public GPSTime(DateTime utc)
        {
            var seconds = (utc.ToUniversalTime() - Epoch).TotalSeconds + LeapSeconds;
            Week = (int)System.Math.Floor(seconds / 604800.0);
            SecondsOfWeek = seconds - Week * 604800.0;
        }

        public int Week { get; }
        public double SecondsOfWeek { get; }

        public DateTime ToUtc() => Epoch.AddSeconds(Week * 604800.0 + SecondsOfWeek - LeapSeconds);
    }
}
