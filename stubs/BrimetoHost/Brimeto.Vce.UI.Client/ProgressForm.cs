// Stand-in for Brimeto.Vce.UI.Client.ProgressForm of the host application: the window a long task shows its progress in (with a
// cancel button named "Cancel"), plain: it keeps the progress, title and description it is given.
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Vce.UI.Client
{
    public class ProgressForm : Form, IProgressBarControl
    {
        public ProgressForm()
        {
            var cancel = new Button { Name = "Cancel", Text = "Cancel", Dock = DockStyle.Bottom };
            cancel.Click += (s, e) => Cancelled = true;
            Controls.Add(cancel);
        }

        /// <summary>How far the task is, in percent.</summary>
        public int Progress { get; private set; }

        public bool Cancelled { get; private set; }

        public bool SetProgress(int newProgress)
        {
            Progress = newProgress;
            return !Cancelled;
        }

        public void SetProgress(int newProgress, int currentStep, int numSteps) => Progress = newProgress;

        public string Title { get => Text; set => Text = value; }
        public string Description { get; set; }
        public bool ShowPercentage { get; set; }
    }
}
