/*
 * Plain value holder for one ruleset input: a layer name, included and excluded region numbers,
 * and two flags.
 */
namespace Brimeto.Vce.FeatureExtraction.Classification
{
    public struct RulesetInput
    {
        public string LayerName; // "UnclassfiedSurface"

        public int[] Regions; // "Regions": [ 2 ]
        public int[] RegionsToExclude; // "RegionsToExclude": [ 1 ]
        public bool Required; //  "IsOptional": false,
        public bool MergeToUnclassified;
    }
}
