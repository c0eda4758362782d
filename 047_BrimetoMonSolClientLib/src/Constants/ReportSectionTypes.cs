/*
 * String names of the sections a report can contain, such as scatterplots, threshold tables and
 * readings.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    public static class ReportSectionTypes
    {
        public const string Scatterplots = "Scatterplots";
        public const string ComponentCharts = "ComponentCharts";
        public const string SensorCharts = "SensorCharts";
        public const string Thresholds = "Thresholds";
        public const string Readings = "Readings";
    }
}
