// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchStepOutput of the host application's SDK: what a step of a batch execution reported: how it ended.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class BatchStepOutput
    {
        public StepStatus Status { get; set; }
    }
}
