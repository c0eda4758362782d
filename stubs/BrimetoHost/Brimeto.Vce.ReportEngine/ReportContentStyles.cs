// Stand-in for Brimeto.Vce.ReportEngine.ReportContentStyles of the host application's SDK: the file a report's content is written to.
namespace Brimeto.Vce.ReportEngine
{
    public enum ReportContentStyles
    {
        Excel,
        Pdf
    }
}
