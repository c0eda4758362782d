// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.StepStatus of the host application's SDK: how a step of a batch execution ended.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public enum StepStatus
    {
        NONE,
        SUCCEED,
        FAILED,
        SUCCEED_WITH_ISSUE,
    }
}
