using System;
using System.Threading;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This is a simple implementation of <see cref="IProgressBarControl"/> that forwards the progress
    /// description and percentage to an observer.
    /// </summary>
    internal class ProgressBarControl : IProgressBarControl
    {
        private readonly IObserver<(string description, ushort percentage)> _toUpdate;
        private readonly CancellationToken cancellationToken;
        private bool _showPercentage;
        private bool _cancelled;
        private string _title;
        private string _cancelLabel;
        private string _description;
        private bool _enabled;

        public ProgressBarControl(IObserver<(string description, ushort percentage)> toUpdate, CancellationToken cancellationToken)
        {
            _toUpdate = toUpdate;
            this.cancellationToken = cancellationToken;
        }

        /// <summary>
        /// Updates the progress bar with a new percentage progress and notifies the <see cref="_toUpdate"/> on the progress update.
        /// </summary>
        /// <param name="newProgress">The new percentage.</param>
        /// <returns>True if the progress bar is cancelled.</returns>
        public bool SetProgress(int newProgress)
        {
            _toUpdate.OnNext((Description, (ushort) newProgress));
            return cancellationToken.IsCancellationRequested;
        }

        public void SetProgress(int newProgress, int currentStep, int numSteps)
        {
            SetProgress(newProgress);
        }

        public bool ShowPercentage
        {
            get => _showPercentage;
            set => _showPercentage = value;
        }

        public bool Cancelled
        {
            get => _cancelled;
            set => _cancelled = value;
        }

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        public string CancelLabel
        {
            get => _cancelLabel;
            set => _cancelLabel = value;
        }

        public string Description
        {
            get => _description;
            set => _description = value;
        }

        public bool Enabled
        {
            get => _enabled;
            set => _enabled = value;
        }
    }
}
