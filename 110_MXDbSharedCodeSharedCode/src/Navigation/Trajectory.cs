/*
 * Keeps navigation and RMS records on timelines keyed by GPS TimeStamp. The records carry only
 * seconds within a UTC week, so each Setup method takes the week number and leap seconds from the
 * mission's start time. It then walks the records in list order and adds one to the week whenever
 * the seconds drop below those of the previous record. Both timelines start empty, and each Setup
 * method replaces only its own timeline.
 */
using System.Collections.Generic;
using MXDbSharedCode.SharedCode.Obnofen;
using MXDbSharedCode.SharedCode.Time;

namespace MXDbSharedCode.SharedCode.Navigation
{
	public class Trajectory
	{
		public Trajectory()
		{
			NavRecords = new TimeLine<NavRecord>();
			RmsRecords = new TimeLine<RmsRecord>();
		}

		public TimeLine<RmsRecord> RmsRecords { get; private set; }

		public TimeLine<NavRecord> NavRecords { get; private set; }

		public void SetupNavRecords(List<NavRecord> navRecordsList, TimeRange missionTimeRange)
		{
			// An invalid mission range returns before the timeline is replaced, so earlier records
			// stay; an empty list still clears them.
			if (!missionTimeRange.Valid)
				return;

			NavRecords = new TimeLine<NavRecord>();

			if (navRecordsList.Count == 0)
				return;

			var rangeStart = missionTimeRange.Start;

			var utcWeekCount = rangeStart.UtcWeek;
			var leapSec = rangeStart.GpsUtcLeapSeconds;
			var lastUtcWeekSec = rangeStart.UtcWeekSeconds;

			for (var i = 0; i < navRecordsList.Count; i++)
			{
				var currentUtcWeekSec = navRecordsList[i].Time;

				// Example: with the start at 604700 week seconds, records at 604790 and then 5
				// move the second record from week 2000 to 2001; a gap of a week or more with no
				// drop is not counted.
				if (currentUtcWeekSec < lastUtcWeekSec)
				{
					//Gone a week, rollover will not follow just yet
					utcWeekCount++;
				}

				lastUtcWeekSec = currentUtcWeekSec;

				var ts = TimeStamp.FromUtcWeekSeconds(utcWeekCount, currentUtcWeekSec, leapSec);
				NavRecords.Add(ts, navRecordsList[i]);
			}
		}

		public void SetupRmsRecords(List<RmsRecord> rmsRecordsList, TimeRange missionTimeRange)
		{
			if (!missionTimeRange.Valid)
				return;

			RmsRecords = new TimeLine<RmsRecord>();

			if (rmsRecordsList.Count == 0)
				return;

			var rangeStart = missionTimeRange.Start;

			var utcWeekCount = rangeStart.UtcWeek;
			var leapSec = rangeStart.GpsUtcLeapSeconds;
			var lastUtcWeekSec = rangeStart.UtcWeekSeconds;

			for (var i = 0; i < rmsRecordsList.Count; i++)
			{
				var currentUtcWeekSec = rmsRecordsList[i].Time;

				if (currentUtcWeekSec < lastUtcWeekSec)
				{
					//Gone a week, rollover will not follow just yet
					utcWeekCount++;
				}

				lastUtcWeekSec = currentUtcWeekSec;

				var ts = TimeStamp.FromUtcWeekSeconds(utcWeekCount, currentUtcWeekSec, leapSec);
				RmsRecords.Add(ts, rmsRecordsList[i]);
			}
		}
	}
}
