// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudRegionDLClassifier of the host application's SDK: a classifier that runs a deep-learning model over point cloud regions.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudRegionDLClassifier
    {
        bool Classify(IEnumerable<IPointCloudRegion> selectedRegions, IDLClassificationModel model, Action<int> progress = null);
    }
}
