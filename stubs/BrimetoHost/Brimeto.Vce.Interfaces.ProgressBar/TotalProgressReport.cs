// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.TotalProgressReport of the host application's SDK: a progress report whose step is a percentage.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public class TotalProgressReport : ITotalProgressReport
    {
        public string Message { get; set; }
        public ushort CurrentStep { get; set; }
        public double TotalPercent { get; private set; }

        /// <summary>Takes the total from the given value, or from the current step (0 to 100) when none is given.</summary>
        public void UpdateTotalPercent(double? percent) => TotalPercent = percent ?? CurrentStep;
    }
}
