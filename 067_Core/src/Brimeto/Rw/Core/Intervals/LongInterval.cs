namespace Brimeto.Rw.Core.Intervals
{
    /// <summary>
    /// A closed interval of whole numbers (such as timestamps in milliseconds).
    /// </summary>
    public struct LongInterval
    {
        public LongInterval(long start, long end)
        {
            this.Start = start < end ? start : end;
            this.End = start < end ? end : start;
        }

        public long Start { get; }

        public long End { get; }

        public bool Contains(long value) => value >= this.Start && value <= this.End;
    }
}
