// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBarManager of the host application's SDK: shows the host's progress bar with a title while it lives.
namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public class CYRAREX_ProgressBarManager : System.IDisposable
    {
        private readonly string previousTitle;

        public CYRAREX_ProgressBarManager(string title, string message)
        {
            previousTitle = CYRAREX_ProgressBar.Title;
            CYRAREX_ProgressBar.Title = title;
            CYRAREX_ProgressBar.Enabled = true;
            CYRAREX_ProgressBar.SetProgress(0);
        }

        /// <summary>What long work reports its percentage to: the bar.</summary>
        public static System.Action<int> GetProgressUpdater() => CYRAREX_ProgressBar.ProgressBar;

        public void Dispose()
        {
            CYRAREX_ProgressBar.Enabled = false;
            CYRAREX_ProgressBar.Title = previousTitle;
        }
    }
}
