// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudRegionClassifier of the host application's SDK:
// the project's service that classifies point cloud regions (the host registers it; the stand-in registers none).
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudRegionClassifier
    {
        /// <summary>Classifies the regions into the factory's classes; false when it failed.</summary>
        bool Classify(IEnumerable<IPointCloudRegion> regions, Brimeto.Vce.Scanning.Classification.IClassificationFactory factory, bool mergeRegionsPerClass, Action<int> progress);
    }
}
