// Stand-in for Brimeto.Vce.Types.StrConstants of the host application's SDK: the names of the pavement condition rule set's layers and
// variables the analysis reads and writes (the rule set is not in the repo; each name is its member's name). Compiled into 039 only.
namespace Brimeto.Vce.Types
{
    internal static class StrConstants
    {
        public const string BlockLayerName = "BlockLayerName";
        public const string CpLayerName = "CpLayerName";
        public const string CrackSealLayerName = "CrackSealLayerName";
        public const string DataContainer_Default_Key = "DataContainer_Default_Key";
        public const string FeatureLayerName = "FeatureLayerName";
        public const string PciCrackLayerName = "PciCrackLayerName";
        public const string PciDetectionLayerName = "PciDetectionLayerName";
        public const string PciFeatureLayerName = "PciFeatureLayerName";
        public const string RuleSetBumpThreshold = "RuleSetBumpThreshold";
        public const string RuleSetCurrentSubRule = "RuleSetCurrentSubRule";
        public const string RuleSetManholeSize = "RuleSetManholeSize";
        public const string RuleSetManholeStakedPoints = "RuleSetManholeStakedPoints";
        public const string RuleSetRenderColorMap = "RuleSetRenderColorMap";
        public const string RuleSetResolution = "RuleSetResolution";
        public const string RuleSetTag_ExceptionStage = "RuleSetTag_ExceptionStage";
        public const string SampleUnitLayerName = "SampleUnitLayerName";
    }
}
