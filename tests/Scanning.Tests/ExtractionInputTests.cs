using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's extraction tool takes the points of the selected point cloud regions as the cloud it works on.</summary>
    public class ExtractionInputTests
    {
        [Fact]
        public void TheSelectedRegionsGiveTheCloudAndNothingSelectedGivesNone()
        {
            var project = new Project("Selection");
            var database = ((IExternalObjectProvider)ScanningWorkflows.Provide(project).Integration).Provide<Database>();
            var regions = ExposedPointCloudRegionContainer.GetInstance(project);
            IExposedPointCloudRegion Region(params double[] xs)
            {
                var region = regions.Add();
                // Each region gets its own cloud, and its points differ only in X.
                region.ExternalObjectId = database.AddCloudId(new Cloud(xs.Select(x => new SdeXYZ { X = x }))).Id;
                return region;
            }
            var kerb = Region(1, 2, 3);
            var road = Region(4, 5);
            // A third region that is never selected; its point must not be counted.
            Region(6);
            var util = new ECogExtractionUtil(null);

            // With nothing selected, the result is null and no regions are given.
            var nothing = util.GetSelectPointCloud(project, out var noRegions);
            GlobalSelection.SelectedMembers(project).AddRange(new[] { kerb, road });
            var selected = util.GetSelectPointCloud(project, out var selectedRegions);
            // ClearProjectSelection empties the project's global selection, which is asserted
            // below.
            util.ClearProjectSelection();

            Assert.Null(nothing);
            Assert.Empty(noRegions);
            // Worked example: kerb's 3 points plus road's 2 give 5; the unselected region's point
            // is left out.
            Assert.Equal(5, selected.PointCount);
            Assert.Equal(new[] { kerb.SerialNumber, road.SerialNumber }, selectedRegions.Select(r => r.SerialNumber));
            Assert.Empty(GlobalSelection.SelectedMembers(project));
        }

        [Fact]
        public void AProjectWithoutScansGivesTheEngineNothing()
        {
            var project = new Project("No scans");
            var cloud = new Cloud(new[] { new SdeXYZ { X = 1 } });
            // The engine's clouds are static, so clouds left by other tests are cleared first.
            EcogRulesetTool.ClearEcogPointClouds();

            // The project holds no scans, so nothing is loaded and CurrentClouds stays empty.
            bool loaded = new ECogExtractionUtil(null).UpdateEcogPointCloud(null, project, cloud, "Road");

            Assert.False(loaded);
            Assert.Empty(EcogRulesetTool.CurrentClouds);
        }
    }
}
