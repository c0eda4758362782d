// Added: the class refinements the models offer. Each refinement's rule set inputs and outputs are defined in
// rulesets/PointCloudDL/refinement/<Refinement>.json beside the engine, with the keys the rule set inputs name:
// { "RulesetProcess": "...", "Inputs": { "<layer>": { "Regions": [2], "RegionsToExclude": [1], "IsOptional": false,
//   "MergeToUnclassified": false } }, "Outputs": { "<layer>": { "NewRegionClass": 2, "NewRegionName": "...", "MergeToRegion": 6 } } }
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    public partial class DLModelFactory
    {
        /// <summary>The folder that holds the refinement definitions.</summary>
        public static string RefinementsPath => Path.Combine(Path.Combine(DefaultRulesetsPath, "PointCloudDL"), "refinement");

        /// <summary>The refinements asked for, read from their definitions, each named and explained for the user.</summary>
        public static List<ClassRefinement> GetRefinements(SupportedRefinements[] refinements)
        {
            // One definition file is read per requested refinement, and results keep the order of
            // the request. A missing or malformed file throws here, so the whole list fails.
            return refinements.Select(ReadRefinement).ToList();
        }

        private static ClassRefinement ReadRefinement(SupportedRefinements refinement)
        {
            // The file name is the enum member's name. Renaming a member means renaming its JSON
            // file, and it also changes the AnalyticsKey.
            var definition = JObject.Parse(File.ReadAllText(Path.Combine(RefinementsPath, refinement + ".json")));
            var result = new ClassRefinement
            {
                RulesetProcess = (string)definition["RulesetProcess"],
                RulesetInputs = ((JObject)definition["Inputs"] ?? new JObject()).Properties().Select(p => new RulesetInput
                {
                    LayerName = p.Name,
                    Regions = p.Value["Regions"]?.ToObject<int[]>(),
                    RegionsToExclude = p.Value["RegionsToExclude"]?.ToObject<int[]>() ?? new int[0],
                    Required = !((bool?)p.Value["IsOptional"] ?? false),
                    MergeToUnclassified = (bool?)p.Value["MergeToUnclassified"] ?? false,
                }).ToList(),
                RulesetOutputs = ((JObject)definition["Outputs"] ?? new JObject()).Properties().Select(p => new RulesetOutput
                {
                    LayerName = p.Name,
                    NewRegionClass = (int)p.Value["NewRegionClass"],
                    NewRegionName = (string)p.Value["NewRegionName"],
                    MergeToRegion = (int?)p.Value["MergeToRegion"],
                }).ToList(),
                AnalyticsKey = refinement.ToString(),
            };
            // Members not listed here leave Name and ToolTip unset.
            switch (refinement)
            {
                case SupportedRefinements.Ground:
                    result.Name = StringTable.PointCloudDLClassification_Ground;
                    result.ToolTip = StringTable.PointCloudDLClassification_GroundRefinementToolTip;
                    break;
                case SupportedRefinements.Poles:
                    result.Name = StringTable.PointCloudDLClassification_PolesSigns;
                    result.ToolTip = StringTable.PointCloudDLClassification_PoleSignRefinementToolTip;
                    break;
                case SupportedRefinements.Buildings:
                    result.Name = StringTable.PointCloudDLClassification_Buildings;
                    result.ToolTip = StringTable.PointCloudDLClassification_BuildingRefinementToolTip;
                    break;
                // This refinement takes its name and tooltip from the Rails string table entries.
                case SupportedRefinements.GroundBuildingsStockpiles:
                    result.Name = StringTable.PointCloudRailsClassification_GroundBuildingsStockpiles;
                    result.ToolTip = StringTable.PointCloudRailsClassification_GroundBuildingsStockpilesRefinementToolTip;
                    break;
            }
            return result;
        }
    }
}
