using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureExtraction.Classification;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's classification refinement on regions of points made here: the refined points leave the regions they came from.</summary>
    public class ClassificationRefinementTests
    {
        private readonly Project project = new Project("Scan");
        private readonly IPointCloudDatabase pointCloudDatabase;
        private readonly Database sdeDatabase;
        private readonly IExposedPointCloudRegionContainer regions;

        public ClassificationRefinementTests()
        {
            pointCloudDatabase = ScanningWorkflows.Provide(project);
            // Region points live in the SDE database, which is reached through the point cloud
            // integration.
            sdeDatabase = ((IExternalObjectProvider)pointCloudDatabase.Integration).Provide<Database>();
            regions = ExposedPointCloudRegionContainer.GetInstance(project);
        }

        private static SdeXYZ P(double x, double y, double z) => new SdeXYZ { X = x, Y = y, Z = z };

        private IExposedPointCloudRegion Region(string name, int classification, params SdeXYZ[] points)
        {
            var region = regions.Add();
            region.Name = name;
            region.Classification = classification;
            // The region keeps only the id of its cloud in the SDE database.
            region.ExternalObjectId = sdeDatabase.AddCloudId(new Cloud(points)).Id;
            return region;
        }

        /// <summary>
        /// This reads a region's current points back from the SDE database by its external object
        /// id.
        /// </summary>
        private List<SdeXYZ> PointsOf(IPointCloudRegion region) => new Cloud(sdeDatabase.GetCloudId(region.ExternalObjectId)).Points.ToList();

        [Fact]
        public void RefinedPointsLeaveTheirRegionsAndEmptiedRegionsGo()
        {
            var ground = Region("Ground", 2, P(0, 0, 0), P(1, 0, 0), P(2, 0, 0.4));
            var bump = Region("Noise", 7, P(2, 0, 0.4));
            var building = Region("Buildings", 6, P(5, 5, 3));
            // Worked example: the refined cloud holds (2, 0, 0.4), a point of both Ground (3
            // points) and Noise (1 point).
            var refined = sdeDatabase.AddCloudId(new Cloud(new[] { P(2, 0, 0.4) }));

            // Ground is left with 2 points. Noise is left with none and is removed from the
            // container. Buildings is flagged false and keeps its single point.
            var kept = DLPointCloudClassifier.UpdateOldRegions(pointCloudDatabase, sdeDatabase, regions,
                new[] { ((IPointCloudRegion)ground, true), ((IPointCloudRegion)bump, true), ((IPointCloudRegion)building, false) },
                new[] { refined });

            Assert.Equal(new[] { P(0, 0, 0), P(1, 0, 0) }, PointsOf(ground));
            // Of the three regions, only ground comes back.
            Assert.Equal(new[] { ground.SerialNumber }, kept.Select(r => r.SerialNumber));
            Assert.DoesNotContain(regions.OfType<IPointCloudRegion>(), r => r.SerialNumber == bump.SerialNumber);
            Assert.Single(PointsOf(building));
        }

        [Fact]
        public void WithoutNewCloudsOrRegionsOfAClassNothingChanges()
        {
            var ground = Region("Ground", 2, P(0, 0, 0), P(1, 0, 0));
            var classifier = new DLPointCloudClassifier(project);

            // No region has the Poles class, so the result has no cloud and no regions.
            var none = classifier.GetPointCloudByClassification(new[] { (int)DLModelFactory.ClassificationNumbers.Poles });
            // With no refined clouds, no region is returned and ground keeps both of its points.
            var kept = DLPointCloudClassifier.UpdateOldRegions(pointCloudDatabase, sdeDatabase, regions,
                new[] { ((IPointCloudRegion)ground, true) }, new CloudId[0]);

            Assert.Empty(none.RegionList);
            Assert.Null(none.Cloud);
            Assert.Empty(kept);
            Assert.Equal(2, PointsOf(ground).Count);
        }

        [Fact]
        public void GroundIsFoundByClassAndTheOtherClassesByExclusion()
        {
            Region("Ground", 2, P(0, 0, 0), P(1, 0, 0));
            Region("Unclassified", 1, P(3, 3, 3));
            Region("Poles", 65, P(4, 4, 1), P(4, 4, 2), P(4, 4, 3));
            // A Poles region with no points, which does not appear among the other regions.
            Region("Empty poles", 65);
            var classifier = new DLPointCloudClassifier(project);

            var ground = classifier.GetPointCloudByClassification(new[] { 2 });
            // Excluding classes 1 and 2 leaves the two Poles regions. Only the one with points is
            // listed, and its cloud has those 3 points.
            var others = classifier.GetAllPointsExcludingRegions(new[] { 1, 2 });

            Assert.Equal(2, ground.Cloud.PointCount);
            Assert.Equal(new[] { "Poles" }, others.RegionList.Select(r => r.Name));
            Assert.Equal(3, others.Cloud.PointCount);
        }
    }
}
