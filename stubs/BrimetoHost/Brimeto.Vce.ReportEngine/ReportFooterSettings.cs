// Stand-in for the host application's report footer settings: what a report's footer shows.
namespace Brimeto.Vce.ReportEngine
{
    public class ReportFooterSettings
    {
        public bool ShowCurrentDate { get; set; } = true;
        public bool ShowProjectName { get; set; } = true;
        public bool ShowApplicationName { get; set; } = true;
    }
}
