// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.MobileMappingBatchStep of the host application's SDK: the steps of a mobile mapping batch execution.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public enum MobileMappingBatchStep
    {
        /// <summary>Opening (or creating) the project the batch fills.</summary>
        MM_OPEN_PROJECT,
    }
}
