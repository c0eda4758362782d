// Stand-in for Brimeto.Vce.Data.MobileMapping.Time.TimeRange of the host application's SDK: a span of GPS time; made
// without times it is not valid.
namespace Brimeto.Vce.Data.MobileMapping.Time
{
    public class TimeRange
    {
        public TimeRange()
            : this(new TimeStamp(), new TimeStamp())
        {
        }

        public TimeRange(TimeStamp start, TimeStamp stop)
        {
            Start = start;
            Stop = stop;
        }

        public TimeStamp Start { get; }
        public TimeStamp Stop { get; }

        public bool Valid => Start.IsValid && Stop.IsValid && Start.GpsSeconds <= Stop.GpsSeconds;
    }
}
