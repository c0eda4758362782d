// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.IOnlyReportMessages of the host application's SDK: a progress report that carries a message only.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface IOnlyReportMessages
    {
        string Message { get; }
    }
}
