// Added: the names of the temporary layers and attributes the pavement condition inspection exchanges with its rule set (the rule set is
// not in the repo; each name is its member's name).
namespace Brimeto.Vce.FeatureExtraction
{
    internal static class DefaultResourceFactory
    {
        public const string AgCrackConditionTypeName = "AgCrackConditionType";
        public const string AgCrackSeverityLevel = "AgCrackSeverityLevel";
        public const string AgCrackExtentLevelName = "AgCrackExtentLevel";
        public const string CO_ID = "CO_ID";
        public const string TemporaryMobileMappingRouteLayerName = "TemporaryMobileMappingRoute";
        public const string TemporaryManholeLayerName = "TemporaryManhole";
    }
}
