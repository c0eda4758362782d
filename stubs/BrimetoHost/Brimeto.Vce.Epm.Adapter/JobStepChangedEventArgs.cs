// Stand-in for Brimeto.Vce.Epm.Adapter.JobStepChangedEventArgs of the host application's SDK: tells that a job went on to another step.
using System;

namespace Brimeto.Vce.Epm.Adapter
{
    public class JobStepChangedEventArgs : EventArgs
    {
        public JobStepChangedEventArgs(string stepDescription)
        {
            StepDescription = stepDescription;
        }

        public string StepDescription { get; }
    }
}
