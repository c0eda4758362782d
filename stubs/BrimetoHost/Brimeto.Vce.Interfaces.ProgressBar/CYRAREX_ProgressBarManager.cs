// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBarManager of the host application: shows the host's progress
// bar (CYRAREX_ProgressBar) with a title and description while it lives, and hands out the updater long operations report to.
using System;

namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public class CYRAREX_ProgressBarManager : IDisposable
    {
        private readonly string previousTitle;

        public CYRAREX_ProgressBarManager(string title, string description)
        {
            previousTitle = CYRAREX_ProgressBar.Title;
            CYRAREX_ProgressBar.Title = title ?? string.Empty;
            CYRAREX_ProgressBar.Description = description ?? string.Empty;
            CYRAREX_ProgressBar.Cancelled = false;
            CYRAREX_ProgressBar.Enabled = true;
            CYRAREX_ProgressBar.SetProgress(0);
        }

        /// <summary>Reports a percentage to the progress bar; throws OperationCanceledException once the user cancelled.</summary>
        public static Action<int> GetProgressUpdater()
        {
            return percent =>
            {
                if (CYRAREX_ProgressBar.SetProgress(percent))
                    throw new OperationCanceledException();
            };
        }

        public void Dispose()
        {
            CYRAREX_ProgressBar.Enabled = false;
            CYRAREX_ProgressBar.Title = previousTitle;
        }
    }
}
