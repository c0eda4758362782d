// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.ITotalProgressDialog of the host application's SDK: a dialog that runs a job and shows its percentage.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface ITotalProgressDialog
    {
        string Title { get; set; }
        void ShowDialog(Func<IProgress<ITotalProgressReport>, CancellationToken, Task> job);
    }
}
