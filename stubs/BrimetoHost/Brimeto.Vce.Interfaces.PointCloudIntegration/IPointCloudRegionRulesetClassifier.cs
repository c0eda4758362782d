// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudRegionRulesetClassifier of the host application's SDK: a classifier that runs a rule set over point cloud regions.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudRegionRulesetClassifier
    {
        ISelectableListOption[] Classes { get; }
        void SetProject(IProject project);
        bool Classify(IEnumerable<IPointCloudRegion> selectedRegions, Action<int> setProgress, out string failMessage, out TimeSpan timeElapsed, double ballastDistance = double.NaN, List<ISnapIn> trajectories = null);
    }
}
