// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.IIndeterminateProgressDialog of the host application's SDK: a dialog that runs a job and shows its messages.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface IIndeterminateProgressDialog
    {
        string Title { get; set; }
        bool CanBeCancelled { get; set; }
        bool ReportUsingMessageLine { get; set; }
        void ShowDialog(Func<IProgress<IOnlyReportMessages>, CancellationToken, Task> job);
    }
}
