// Stand-in for Brimeto.Vce.ReportEngine.ReportSelectionType of the host application's SDK: which of the project's data a report takes.
namespace Brimeto.Vce.ReportEngine
{
    public enum ReportSelectionType
    {
        AllSelectedData = 0,
        AllProjectData = 1,
    }
}
