/*
 * Pairs a start and a stop TimeStamp; the parameterless form holds two invalid stamps. Duration
 * returns zero and Contains returns false unless both ends are valid, and Contains includes both
 * ends within the TimeStamp tolerance of 0.0001 s.
 */
using System;

namespace MXDbSharedCode.SharedCode.Time
{
	public class TimeRange
	{
		public TimeRange()
		{
			Start = new TimeStamp();
			Stop = new TimeStamp();
		}

		public TimeRange(TimeStamp start, TimeStamp stop)
		{
			Start = start;
			Stop = stop;
		}

		public TimeStamp Start { get; set; }
		public TimeStamp Stop { get; set; }

		public bool Valid => Start.Valid && Stop.Valid;

		public TimeSpan Duration =>
			Valid
				? TimeSpan.FromSeconds(Stop.UtcTotalSeconds - Start.UtcTotalSeconds)
				: new TimeSpan();

		public bool Contains(TimeStamp ts) =>
			Valid && ts.Valid && Start <= ts && ts <= Stop;
	}
}
