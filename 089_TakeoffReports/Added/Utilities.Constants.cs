// Constants of Utilities, named by its callers: the sentinel its summaries start their raw numbers at
// before a value is known, the tolerance two reported areas and volumes are taken as equal within, and the text for no value.
namespace Takeoff.Reports
{
    public static partial class Utilities
    {
        public const double OneMillion = 1000000.0;

        public const double c_floatPrecision = 1e-6;

        /// <summary>Areas under this count as none (the same tolerance).</summary>
        public const double Epsilon = c_floatPrecision;

        /// <summary>What a report shows for a value it hasn't got: the part's own "not available" text.</summary>
        public static string NA => Strings.NotAvailableAbbreviation;
    }
}
