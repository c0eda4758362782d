// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.ProgressBarProcessFunction of the host application's SDK: work run with the
// host's progress bar.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public delegate void ProgressBarProcessFunction(IProgressBarControl progressBar);
}
