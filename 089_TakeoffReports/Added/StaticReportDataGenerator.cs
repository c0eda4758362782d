// 089's own ReportDataGenerator, the static members its report data files call (EarthworkSummaryData, CustomTakeoffReport,
// MaterialAndSiteImprovementReport). Built only while the rest of the class stays out: the two factor conversions and the
// remaining-area text repeat src/ReportDataGenerator.Quantities.cs and src/ReportDataGenerator.9.cs; c_emptyStr is in no file
// and is written from its callers (an empty name column). Drop this file when the whole class joins the build.
namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        internal const string c_emptyStr = "";

        private static string sw;

        public static string RemainingAreaAoiString
        {
            get { return sw; }
            private set { sw = value; }
        }

        internal static double ConvertShrinkFactor(bool english, double shrink)
        {
            if (!english)
            {
                return 1.0 - shrink / 100.0;
            }
            return (1.0 - shrink) * 100.0;
        }

        internal static double ConvertSwellFactor(bool english, double swell)
        {
            if (!english)
            {
                return swell / 100.0 + 1.0;
            }
            return (swell - 1.0) * 100.0;
        }
    }
}
