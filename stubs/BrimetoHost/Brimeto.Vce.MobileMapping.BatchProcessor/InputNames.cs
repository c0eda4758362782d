// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.InputNames of the host application's SDK: the input names of the batch service's executions.
namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public static class InputNames
    {
        public static class Batch
        {
            public const string VcePath = "vce-path";
            public const string BatchDefinition = "batch-definition";
            public const string MxdbsRunIds = "mxdbs-run-ids";
            public const string Sbets = "sbets";
        }
    }
}
