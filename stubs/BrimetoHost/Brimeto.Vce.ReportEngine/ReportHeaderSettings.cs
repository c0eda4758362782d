// Stand-in for the host application's report header settings: what a report's header shows.
namespace Brimeto.Vce.ReportEngine
{
    public class ReportHeaderSettings
    {
        public bool ShowProjectInformation { get; set; } = true;
        public bool ShowUserInformation { get; set; } = true;
        public bool ShowCompanyInformation { get; set; } = true;
    }
}
