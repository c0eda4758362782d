// Stand-in for Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.ProgressBar
{
    public interface IProgressBarControl
    {
        /// <summary>True once the person cancelled the work.</summary>
        bool Cancelled { get; }
        /// <summary>Shows how far the work is, in percent; false once the work was cancelled.</summary>
        bool SetProgress(int newProgress);
        void SetProgress(int newProgress, int currentStep, int numSteps);
        string Title { get; set; }
        string Description { get; set; }
        /// <summary>Whether the bar shows the percentage done.</summary>
        bool ShowPercentage { get; set; }
    }
}
