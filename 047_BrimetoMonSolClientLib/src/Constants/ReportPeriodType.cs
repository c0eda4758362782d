// generated with Codegen.linq v1.6.1
// from 2022-07-14_11:30:38


namespace Brimeto.MonSol.ClientLib.Constants
{
    /// <summary>Time period when the data is collected.</summary>
    /// <remarks>LastHourUpToNow = Last hour up to now
    /// <br />Last6HoursUpToNow = Last 6 hours up to now
    /// <br />Last12HoursUpToNow = Last 12 hours up to now
    /// <br />Last24HoursUpToNow = Last 24 hours up to now
    /// <br />Last48HoursUpToNow = Last 48 hours up to now
    /// <br />Last7DaysUpToNow = Last 7 days up to now
    /// <br />Last14DaysUpToNow = Last 14 days up to now
    /// <br />LastMonthUpToNow = Last month up to now
    /// <br />Last3MonthsUpToNow = Last 3 months up to now
    /// <br />Last6MonthsUpToNow = Last 6 months up to now
    /// <br />Last12MonthsUpToNow = Last 12 months up to now
    /// <br />Last24MonthsUpToNow = Last 24 months up to now
    /// <br />Last48MonthsUpToNow = Last 48 months up to now
    /// <br />Last60MonthsUpToNow = Last 60 months up to now
    /// <br />Last120MonthsUpToNow = Last 120 months up to now
    /// <br />LastCenturyUpToNow = Last century up to now
    /// <br />Today = Today
    /// <br />Yesterday = Yesterday
    /// <br />ThisWeek = This week
    /// <br />LastWeek = Last week
    /// <br />ThisMonth = This month
    /// <br />LastMonth = Last month
    /// <br />ThisYear = This year
    /// <br />LastYear = Last year</remarks>
    public enum ReportPeriodType
    {
        /// <summary>
        /// Custom is zero, so an unset value means custom rather than any preset period.
        /// </summary>
        Custom = 0,
        // Duration types
        LastHourUpToNow = 1,
        /// <summary>
        /// Values must stay consecutive; durations run from 1 to 16 and calendar periods follow.
        /// </summary>
        Last6HoursUpToNow = 2,
        Last12HoursUpToNow = 3,
        Last24HoursUpToNow = 4,
        Last48HoursUpToNow = 5,
        Last7DaysUpToNow = 6,
        Last14DaysUpToNow = 7,
        LastMonthUpToNow = 8,
        Last3MonthsUpToNow = 9,
        Last6MonthsUpToNow = 10,
        Last12MonthsUpToNow = 11,
        Last24MonthsUpToNow = 12,
        Last48MonthsUpToNow = 13,
        Last60MonthsUpToNow = 14,
        Last120MonthsUpToNow = 15,
        LastCenturyUpToNow = 16,
        // Calendar types
        Today = 17,
        Yesterday = 18,
        ThisWeek = 19,
        LastWeek = 20,
        ThisMonth = 21,
        LastMonth = 22,
        ThisYear = 23,
        /// <summary>
        /// New values must be added to the matching list in ReportPeriodTypes to be offered.
        /// </summary>
        LastYear = 24,
    }
}
