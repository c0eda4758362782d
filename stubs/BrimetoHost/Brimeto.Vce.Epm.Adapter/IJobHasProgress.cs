// Stand-in for Brimeto.Vce.Epm.Adapter.IJobHasProgress of the host application's SDK: a job that reports its progress.
using System.ComponentModel;

namespace Brimeto.Vce.Epm.Adapter
{
    public interface IJobHasProgress
    {
        ProgressInterpretation ProgressInterpretation { get; }

        int Progress { get; }

        event ProgressChangedEventHandler ProgressChanged;
    }
}
