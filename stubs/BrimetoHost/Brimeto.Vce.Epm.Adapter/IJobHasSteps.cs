// Stand-in for Brimeto.Vce.Epm.Adapter.IJobHasSteps of the host application's SDK: a job that goes through steps and tells which one it is at.
using System;

namespace Brimeto.Vce.Epm.Adapter
{
    public interface IJobHasSteps
    {
        string CurrentStepDescription { get; }

        event EventHandler<JobStepChangedEventArgs> StepDescriptionChanged;
    }
}
