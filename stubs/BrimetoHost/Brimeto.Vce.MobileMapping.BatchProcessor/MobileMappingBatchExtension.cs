// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.MobileMappingBatchExtension of the host application's SDK: names the files a batch execution writes.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public static class MobileMappingBatchExtension
    {
        /// <summary>The report a batch writes beside its project (the stand-in's report is text).</summary>
        public const string BatchReportFileName = "BatchReport.txt";
    }
}
