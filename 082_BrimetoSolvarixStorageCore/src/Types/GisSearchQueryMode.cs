namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Specifies the criteria-matching method used in searching queries
    /// </summary>
    public enum GisSearchQueryMode
    {
        /// <summary>
        /// SQL-like queries, e.g. Name = 'Peter'
        /// </summary>
        SQL = 0,

        /// <summary>
        /// Custom defined date and/or time (e.g. "January 2000" which is a date only, "Friday, 30 June 2000, 12:00:00 am" is date and time)
        /// </summary>
        CustomDateTime = 1,

        /// <summary>
        /// Custom defined date (e.g. "January 2000", or only as "26th of March")
        /// </summary>
        CustomDate = 2,

        /// <summary>
        /// Custom defined time
        /// </summary>
        CustomTime = 3,

        /// <summary>
        /// The text is interpreted as a number
        /// </summary>
        TextAsNumber = 4,

        // Modes selected by the template search file's "s4=" digit.
        Like = 5,
        CheckBox = 6,
        String = 7,
        AutoNumeric = 8,
        DateTime = 9
    }
}
