/*
 * Represents a GPS time as a week, seconds within the week and GPS-minus-UTC leap seconds, plus a
 * Valid flag; an invalid stamp returns zero or a default DateTime from every derived property. The
 * UTC views subtract the leap seconds and borrow a week when the result goes negative. The static
 * From methods build instances and pass their result to FromGpsWeekSeconds unless they return
 * early. Comparisons use total GPS seconds with a tolerance of 0.0001 s.
 */
using System;

namespace MXDbSharedCode.SharedCode.Time
{
	/// <summary>
	/// A GPS TimeStamp
	/// </summary>
	public class TimeStamp : IComparable<TimeStamp>
	{
		// The absolute base of whole GPS time:
		public static readonly DateTime GpsBaseDateTime = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);

		public const double SecsPerDay = 86400.0;
		public const double SecsPerWeek = 604800.0;

		/// <summary>
		/// Gets and set whether a Gps Week/Seconds combination has been set
		/// </summary>
		public bool Valid { get; protected set; }

		/// <summary>
		/// The Gps Week
		/// </summary>
		public int GpsWeek { get; protected set; }

		/// <summary>
		/// The seconds within a Gps Week
		/// </summary>
		public double GpsWeekSeconds { get; protected set; }

		/// <summary>
		/// Seconds by which GPS time runs ahead of UTC; every UTC property subtracts them.
		/// </summary>
		public double GpsUtcLeapSeconds { get; protected set; }


		/// <summary>
		/// Utc week, based on the value of timestamp UTC week seconds, determines if needed to substract 1 to UTC week value
		/// </summary>
		public int UtcWeek
		{
			get
			{
				if (!Valid) return 0;

				var res = GpsWeek;
				// Example: week 2000 at 10 s with 18 leap seconds gives UTC week 1999, because 10
				// - 18 is negative; UtcWeekSeconds then gives 604792.
				if (GpsWeekSeconds - GpsUtcLeapSeconds < 0) res--;

				return res;
			}
		}

		/// <summary>
		/// The seconds within a Utc Week
		/// </summary>
		public double UtcWeekSeconds
		{
			get
			{
				if (!Valid) return 0;

				var res = GpsWeekSeconds - GpsUtcLeapSeconds;
				if (res < 0) res += SecsPerWeek;

				return res;
			}
		}

		/// <summary>
		/// The seconds within a Gps Day
		/// </summary>
		public double GpsDaySeconds
		{
			get
			{
				if (!Valid) return 0;

				return GpsWeekSeconds % SecsPerDay;
			}
		}

		public DateTime GpsDaySecondsDate
		{
			get { return Valid ? GpsDateTime.Date : new DateTime(); }
		}

		/// <summary>
		/// The seconds within a Utc Day
		/// </summary>
		public double UtcDaySeconds
		{
			get
			{
				if (!Valid) return 0;

				return UtcWeekSeconds% SecsPerDay;
			}
		}

		public DateTime UtcDaySecondsDate
		{
			get { return Valid ? UtcDateTime.Date : new DateTime(); }
		}

		/// <summary>
		/// The full Gps seconds
		/// </summary>
		public double GpsTotalSeconds
		{
			get
			{
				if (!Valid) return 0;

				return GpsWeek*SecsPerWeek + GpsWeekSeconds;
			}
		}

		/// <summary>
		/// The total seconds within UTC time system
		/// </summary>
		public double UtcTotalSeconds
		{
			get
			{
				if (!Valid) return 0;

				return GpsTotalSeconds - GpsUtcLeapSeconds;
			}
		}

		/// <summary>
		/// Gets the GPS DateTime value of the timestamp
		/// </summary>
		public DateTime GpsDateTime
		{
		    get
		    {
		        if (!Valid) return new DateTime();

		        return GpsBaseDateTime.AddDays(GpsWeek * 7).AddSeconds(GpsWeekSeconds);
		    }
		}

		/// <summary>
		/// Gets the UTC DateTime value of the timestamp
		/// </summary>
		public DateTime UtcDateTime
		{
		    get
		    {
		        if (!Valid) return new DateTime();

		        return GpsDateTime.AddSeconds(-GpsUtcLeapSeconds);
		    }
		}

		/// <summary>
		/// Constructs the TimeStamp
		/// </summary>
		public TimeStamp()
		{
			// A new stamp stays invalid until a From method sets it, because the setters are
			// protected.
			Invalidate();
		}

		/// <summary>
		/// Invalidate the TimeStamp
		/// </summary>
		private void Invalidate()
		{
			GpsWeek = 0;
			GpsWeekSeconds = 0;
			GpsUtcLeapSeconds = 0;
			Valid = false;
		}

		private static bool FuzzyCompareTotalSeconds(double a, double b)
		{
			const double threshold = 0.0001;
			// Two totals closer than 0.0001 s count as equal for ==, <=, >= and CompareTo.
			return Math.Abs(a - b) < threshold;
		}

		/// <summary>
		/// Gets the difference in second for this TimeStamp and an other
		/// NB: This TimeStamp MUST be smaller than the other
		/// </summary>
		public double SecondsTo(TimeStamp other)
		{
			// Returns other minus this in GPS seconds, so the result is negative when other is
			// earlier, and zero if either stamp is invalid.
			if (!Valid || !other.Valid) return 0;

			return other.GpsTotalSeconds - GpsTotalSeconds;
		}


		public static bool operator <(TimeStamp a, TimeStamp b)
		{
			// Every comparison operator returns false when either side is invalid, so a < b and a
			// >= b can both be false.
			if (!a.Valid || !b.Valid)
				return false;

			return a.GpsTotalSeconds < b.GpsTotalSeconds;
		}

		public static bool operator <=(TimeStamp a, TimeStamp b)
		{
			if (!a.Valid || !b.Valid)
				return false;

			return a.GpsTotalSeconds < b.GpsTotalSeconds ||
			       FuzzyCompareTotalSeconds(a.GpsTotalSeconds, b.GpsTotalSeconds);
		}

		public static bool operator >(TimeStamp a, TimeStamp b)
		{
			if (!a.Valid || !b.Valid)
				return false;

			return a.GpsTotalSeconds > b.GpsTotalSeconds;
		}

		public static bool operator >=(TimeStamp a, TimeStamp b)
		{
			if (!a.Valid || !b.Valid)
				return false;

			return a.GpsTotalSeconds > b.GpsTotalSeconds ||
			       FuzzyCompareTotalSeconds(a.GpsTotalSeconds, b.GpsTotalSeconds);
		}

		public static bool operator ==(TimeStamp a, TimeStamp b)
		{
			if (!a.Valid || !b.Valid)
				return false;

			return FuzzyCompareTotalSeconds(a.GpsTotalSeconds, b.GpsTotalSeconds);
		}

		public static bool operator !=(TimeStamp a, TimeStamp b)
		{
			// As with ==, an invalid side gives false, so for an invalid stamp a == b and a != b
			// are both false, even when a stamp is compared with itself.
			if (!a.Valid || !b.Valid)
				return false;

			return !FuzzyCompareTotalSeconds(a.GpsTotalSeconds, b.GpsTotalSeconds);
		}


		public override bool Equals(object other)
		{
			// A null or non-TimeStamp argument gives false; otherwise the result follows the fuzzy
			// ==.
			if (!(other is TimeStamp))
				return false;

			return this == (TimeStamp) other;
		}

		public override int GetHashCode()
		{
			if (!Valid) return 0;

			return GpsTotalSeconds.GetHashCode();
		}

		public int CompareTo(TimeStamp other)
		{
			// CompareTo does not check Valid; the total of 0 from an invalid stamp sorts before
			// every valid stamp.
			var thisTotalTime = GpsTotalSeconds;
			var otherTotalTime = other.GpsTotalSeconds;

			if (FuzzyCompareTotalSeconds(thisTotalTime, otherTotalTime))
				return 0;

			return thisTotalTime < otherTotalTime ? -1 : 1;
		}

		public static TimeStamp FromGpsWeekSeconds(int gpsWeek, double gpsWeekSeconds, double gpsUtcLeapSeconds)
		{
			// Week 0, negative seconds or leap seconds of zero or less give an invalid stamp;
			// seconds of a week or more are not checked.
			if (gpsWeek <= 0 || gpsWeekSeconds < 0 || gpsUtcLeapSeconds <= 0)
				return new TimeStamp();

			var ts = new TimeStamp
			         	{
			         		GpsWeek = gpsWeek,
			         		GpsWeekSeconds = gpsWeekSeconds,
			         		GpsUtcLeapSeconds = gpsUtcLeapSeconds,
			         		Valid = true
			         	};

			return ts;
		}

		public static TimeStamp FromUtcWeekSeconds(int utcWeek, double utcWeekSeconds, double gpsUtcLeapSeconds)
		{
			if (utcWeek <= 0 || utcWeekSeconds < 0 || gpsUtcLeapSeconds <= 0)
				return new TimeStamp();

			var gpsWeek = utcWeek;
			var gpsWeekSeconds = (utcWeekSeconds + gpsUtcLeapSeconds);

			// Example: UTC week 1999 at 604792 s with 18 leap seconds gives 604810, which carries
			// to GPS week 2000 at 10 s; a sum of exactly 604800 does not carry.
			if (SecsPerWeek < gpsWeekSeconds)
			{
				gpsWeekSeconds -= SecsPerWeek;
				gpsWeek++;
			}

			return FromGpsWeekSeconds(gpsWeek, gpsWeekSeconds, gpsUtcLeapSeconds);
		}

		public static TimeStamp FromUtcDateTime(DateTime utcDateTime, double gpsUtcLeapSeconds)
		{
			// The input is made UTC first and then moved forward by the leap seconds to give GPS
			// time.
			var utcTime = utcDateTime.ToUniversalTime().AddSeconds(gpsUtcLeapSeconds);
			var gpsBaseTime = GpsBaseDateTime;

			if (utcTime < gpsBaseTime)
			{
				return new TimeStamp();
			}

			var totalSpan = utcTime - gpsBaseTime;
			double totalSeconds = totalSpan.TotalSeconds;

			// Floor division splits the total into a week and a remainder; 604810 s gives week 1
			// at 10 s, and any time in week 0 gives an invalid stamp.
			int weekCount = (int) Math.Floor(totalSeconds/SecsPerWeek);
			double weekSeconds = totalSeconds%SecsPerWeek;

			return FromGpsWeekSeconds(weekCount, weekSeconds, gpsUtcLeapSeconds);
		}

		public static TimeStamp FromUtcDaySeconds(DateTime utcDate, double utcDaySeconds, double gpsUtcLeapSeconds)
		{
			var utcDateTime = utcDate.ToUniversalTime().Date;
			var totalSeconds = utcDaySeconds + gpsUtcLeapSeconds;

			// Example: 86390 s with 18 leap seconds gives 86408, which moves to the next day at 8
			// s.
			if (SecsPerDay < totalSeconds) // handle the leap second
			{
				utcDateTime = utcDateTime.AddDays(1);
				totalSeconds -= SecsPerDay;
			}

			var baseTime = GpsBaseDateTime;

			if (utcDateTime < baseTime)
			{
				return new TimeStamp();
			}

			var totalSpan = utcDateTime - baseTime;

			// Whole weeks since the base date give the week, and the leftover days plus the day
			// seconds give the week seconds, so 10 days and 100 s give week 1 at 259300 s.
			var weekCount = totalSpan.Days/7;
			var durationWeek = new TimeSpan(weekCount*7, 0, 0, 0);

			totalSpan = totalSpan.Subtract(durationWeek);

			var weekSeconds = totalSpan.Days*SecsPerDay + totalSeconds;

			return FromGpsWeekSeconds(weekCount, weekSeconds, gpsUtcLeapSeconds);
		}

		public void Debug()
		{
			Console.WriteLine("TimeStamp:");
			Console.WriteLine("- Valid:             {0}", Valid);
			Console.WriteLine("- GpsUtcLeapSeconds: {0}", GpsUtcLeapSeconds);
			Console.WriteLine("- GpsDateTime:       {0:u}", GpsDateTime);
			Console.WriteLine("- GpsWeek:           {0}", GpsWeek);
			Console.WriteLine("- GpsWeekSeconds:    {0}", GpsWeekSeconds);
			Console.WriteLine("- GpsTotalSeconds    {0}", GpsTotalSeconds);
			Console.WriteLine("- GpsDaySeconds      {0}", GpsDaySeconds);
			Console.WriteLine("- GpsDaySecondsDate  {0:u}", GpsDaySecondsDate);

			Console.WriteLine("- UtcDateTime:       {0:u}", UtcDateTime);
			Console.WriteLine("- UtcWeek:           {0}", UtcWeek);
			Console.WriteLine("- UtcWeekSeconds:    {0}", UtcWeekSeconds);
			Console.WriteLine("- UtcTotalSeconds    {0}", UtcTotalSeconds);
			Console.WriteLine("- UtcDaySeconds      {0}", UtcDaySeconds);
			Console.WriteLine("- UtcDaySecondsDate  {0:u}", UtcDaySecondsDate);
		}
	}
}
