// Stand-in for Brimeto.Vce.Resources.SourceCodeProperties of the host application's SDK: the keys of the context-menu commands the parts name.
namespace Brimeto.Vce.Resources
{
    public static class SourceCodeProperties
    {
        public const string cKeyPlotMonitoringPoint = "plotmonitoringpoint";
        public const string cKeyShowMonitoringPointData = "showmonitoringpointdata";
        public const string cKeyViewMonitoringPointReport = "viewmonitoringpointreport";
        public const string cKeyViewMonitoringPointTimeSeriesChart = "viewmonitoringpointtimeserieschart";
        public const string cKeyShowLinearFeatureTypeGraphicDetails = "showlinearfeaturetypegraphicdetails";
    }
}
