using System;
using System.IO;
using System.Linq;
using Brimeto.eCog.API;
using Brimeto.Vce.FeatureExtraction.Classification;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's terrestrial model as installed beside the engine: its classes and the refinements it offers.</summary>
    public class DeepLearningModelTests : IDisposable
    {
        /// <summary>
        /// Dispose deletes this folder and everything in it, including the model files written
        /// below.
        /// </summary>
        private readonly string engine = ECognitionApi.EnginePath();

        public DeepLearningModelTests()
        {
            Directory.CreateDirectory(DLModelFactory.TerrestrialModelPath);
            // Road and Asphalt share class 11, and only the last name, Asphalt, is kept.
            // Unlabelled, with class 0, is not among the output classes.
            File.WriteAllText(Path.Combine(DLModelFactory.TerrestrialModelPath, "model_info.json"),
                "{ \"classification\": { \"classes\": { \"Unlabelled\": [0, 0], \"Ground\": [1, 2], \"Road\": [2, 11], \"Asphalt\": [3, 11], \"Poles\": [4, 65] } } }");
            Directory.CreateDirectory(DLModelFactory.RefinementsPath);
            // IsOptional false makes an input Required. Others has RegionsToExclude but no
            // Regions, so its Regions is null.
            File.WriteAllText(Path.Combine(DLModelFactory.RefinementsPath, "Ground.json"),
                "{ \"RulesetProcess\": \"RefineGround\", \"Inputs\": { \"UnclassfiedSurface\": { \"Regions\": [2], \"IsOptional\": false }, \"Others\": { \"RegionsToExclude\": [1, 2], \"IsOptional\": true, \"MergeToUnclassified\": true } }, \"Outputs\": { \"RefinedGround\": { \"NewRegionClass\": 2, \"NewRegionName\": \"Ground\" } } }");
            File.WriteAllText(Path.Combine(DLModelFactory.RefinementsPath, "Poles.json"),
                "{ \"RulesetProcess\": \"RefinePoles\", \"Inputs\": { \"Poles\": { \"Regions\": [65] } }, \"Outputs\": { \"Signs\": { \"NewRegionClass\": 66, \"NewRegionName\": \"Signs\", \"MergeToRegion\": 65 } } }");
            // A refinement with no outputs is still offered.
            File.WriteAllText(Path.Combine(DLModelFactory.RefinementsPath, "Buildings.json"),
                "{ \"RulesetProcess\": \"RefineBuildings\", \"Inputs\": { \"Buildings\": { \"Regions\": [6] } }, \"Outputs\": { } }");
        }

        public void Dispose()
        {
            Directory.Delete(engine, true);
        }

        [Fact]
        public void TerrestrialModelKeepsTheLastNameOfEachClassAndOffersItsRefinements()
        {
            var model = new DLModel(DLModelFactory.TerrestrialModelPath);

            Assert.Equal(DLModelType.Terrestrial, model.Type);
            Assert.Equal(new[] { (2, "Ground"), (11, "Asphalt"), (65, "Poles") }, model.OutputClasses.Select(c => (c.Number, c.Name)));
            Assert.All(model.OutputClasses, c => Assert.Equal(DLModelType.Terrestrial, ((DLOuputClass)c).ModelType));
            Assert.Equal(new[] { "RefineGround", "RefinePoles", "RefineBuildings" }, model.AvailableRefinements.Select(r => r.RulesetProcess));

            var ground = model.AvailableRefinements[0];
            // Ground's refinement comes already selected.
            Assert.True(ground.IsSelected);
            Assert.Equal(new[] { ("UnclassfiedSurface", true), ("Others", false) }, ground.RulesetInputs.Select(i => (i.LayerName, i.Required)));
            Assert.Null(ground.RulesetInputs[1].Regions);
            Assert.Equal(65, model.AvailableRefinements[1].RulesetOutputs.Single().MergeToRegion);
        }
    }
}
