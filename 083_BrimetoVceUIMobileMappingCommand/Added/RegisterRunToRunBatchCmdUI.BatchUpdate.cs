// The batch's update handler of the run-to-run batch registration panel, which the OK handler subscribes: a registration
// of the batch changed its state: the jobs grid shows it, and its RMS values join the results' job list.
using Brimeto.Vce.MobileMapping.Jobs;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterRunToRunBatchCmdUI
    {
        private void BatchProcessingManager_OnUpdate(object sender, MobileMappingJobBatchStatusChangedEventArgs e)
        {
            if (e.Job is RunToRefRunRegistrationProcessor processor)
            {
                this.OnRegistrationStatusChanged(processor);
                this.OnRegistrationResultAvailable(processor, processor.Options.Project.Units.Linear);
            }
        }
    }
}
