/*
 * Splits the ReportPeriodType values into two groups: rolling periods that end now and
 * calendar-aligned periods. Each method builds a new array on every call, listed in ascending enum
 * order. Custom (0) belongs to neither group.
 */
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Constants
{
    public static class ReportPeriodTypes
    {
        /// <summary>
        /// Members 1 through 16, from LastHourUpToNow to LastCenturyUpToNow.
        /// </summary>
        public static IEnumerable<ReportPeriodType> DurationReportPeriods()
        {
            return new[] {
                ReportPeriodType.LastHourUpToNow,
                ReportPeriodType.Last6HoursUpToNow,
                ReportPeriodType.Last12HoursUpToNow,
                ReportPeriodType.Last24HoursUpToNow,
                ReportPeriodType.Last48HoursUpToNow,
                ReportPeriodType.Last7DaysUpToNow,
                ReportPeriodType.Last14DaysUpToNow,
                ReportPeriodType.LastMonthUpToNow,
                ReportPeriodType.Last3MonthsUpToNow,
                ReportPeriodType.Last6MonthsUpToNow,
                ReportPeriodType.Last12MonthsUpToNow,
                ReportPeriodType.Last24MonthsUpToNow,
                ReportPeriodType.Last48MonthsUpToNow,
                ReportPeriodType.Last60MonthsUpToNow,
                ReportPeriodType.Last120MonthsUpToNow,
                ReportPeriodType.LastCenturyUpToNow,
            };
        }

        /// <summary>
        /// Members 17 through 24, from Today to LastYear.
        /// </summary>
        public static IEnumerable<ReportPeriodType> CalendarReportPeriods()
        {
            return new[] {
                ReportPeriodType.Today,
                ReportPeriodType.Yesterday,
                ReportPeriodType.ThisWeek,
                ReportPeriodType.LastWeek,
                ReportPeriodType.ThisMonth,
                ReportPeriodType.LastMonth,
                ReportPeriodType.ThisYear,
                ReportPeriodType.LastYear,
            };
        }
    }
}
