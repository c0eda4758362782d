// Stand-in for the host application's progress bar (MainWindow.IProgressBar): runs the work at once on the calling thread
// with a bar that shows nothing and is never cancelled.
namespace Brimeto.Vce.UI.UIManager
{
    public class HostProgressBar : Brimeto.Vce.Interfaces.ProgressBar.IProgressBar, Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl
    {
        public void RunWithProgressBar(Brimeto.Vce.Interfaces.ProgressBar.ProgressBarProcessFunction function, bool cancelable)
        {
            Cancelled = false;
            function(this);
        }

        public bool Cancelled { get; private set; }

        /// <summary>The last percentage shown.</summary>
        public int Progress { get; private set; }

        public bool SetProgress(int newProgress)
        {
            Progress = newProgress;
            return !Cancelled;
        }

        public void SetProgress(int newProgress, int currentStep, int numSteps) => Progress = newProgress;

        public string Title { get; set; }

        public string Description { get; set; }

        public bool ShowPercentage { get; set; }
    }
}
