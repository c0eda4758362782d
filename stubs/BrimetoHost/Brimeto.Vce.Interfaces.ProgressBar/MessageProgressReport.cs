// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.MessageProgressReport of the host application's SDK: a message-only progress report.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public class MessageProgressReport : IOnlyReportMessages
    {
        public string Message { get; set; }
    }
}
