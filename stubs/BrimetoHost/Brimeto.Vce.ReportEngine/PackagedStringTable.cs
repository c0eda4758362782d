// Stand-in for Brimeto.Vce.ReportEngine.PackagedStringTable of the host application: the keys of the packaged report commands.
namespace Brimeto.Vce.ReportEngine
{
    public static class PackagedStringTable
    {
        public const string PlanReport = "PlanReport";
        public const string HeightDifferenceReport = "HeightDifferenceReport";
    }
}
