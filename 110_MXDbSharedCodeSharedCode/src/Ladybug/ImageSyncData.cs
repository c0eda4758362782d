/*
 * Holds one camera sync row as read, with the header names used to find its columns. ImageTime
 * returns the raw value unchanged, and EventTimeStamp builds a new GPS TimeStamp on each access
 * from the UTC date, day seconds and leap seconds. The GPS week columns and the event counter are
 * only stored.
 */
using System;
using MXDbSharedCode.SharedCode.Time;

namespace MXDbSharedCode.SharedCode.Ladybug
{
	public class ImageSyncData
	{
		public int RawId { get; set; }
		public double RawImageTime { get; set; }
		public DateTime RawUtcDate { get; set; }
		public double RawUtcDaySeconds { get; set; }
		public int RawGpsWeek { get; set; }
		public double RawGpsWeekSeconds { get; set; }
		public double RawLeapSeconds { get; set; }
		public int RawEventCounter { get; set; }

		public double ImageTime =>
			RawImageTime;


		public TimeStamp EventTimeStamp =>
			TimeStamp.FromUtcDaySeconds(RawUtcDate, RawUtcDaySeconds, RawLeapSeconds);
	}

	public class ImageSyncDataColumnNames
	{
		public const string Id = "ID";
		public const string ImageTime = "ImageTime";
		public const string UtcDate = "UtcDate";
		public const string UtcDaySeconds = "UtcDaySeconds";
		public const string GpsWeek = "GpsWeek";
		public const string GpsWeekSeconds = "GpsWeekSeconds";
		public const string GpsUtcLeapSeconds = "LeapSec";
		public const string EvtentCounter = "EvtCount";
	}
}
