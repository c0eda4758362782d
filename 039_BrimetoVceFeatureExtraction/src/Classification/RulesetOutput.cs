/*
 * Holds one refinement output: target layer, new class number and name, optional merge region.
 */
namespace Brimeto.Vce.FeatureExtraction.Classification
{
    public class RulesetOutput
    {
        public string LayerName;
        public int? MergeToRegion { get; set; }
        public int NewRegionClass;
        public string NewRegionName;
    }
}
