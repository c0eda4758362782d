// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.ITotalProgressReport of the host application's SDK: a progress report with a message and a step.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface ITotalProgressReport : IOnlyReportMessages
    {
        ushort CurrentStep { get; }
        double TotalPercent { get; }
    }
}
