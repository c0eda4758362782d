namespace EVNETO.Report
{
    public interface IReportEditor
        {
        }
}
