// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion): a region of a point cloud, reached through its engine integration.
using System;
using System.Drawing;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudRegion : IUnique, Brimeto.Vce.Interfaces.SnapIn.ISnapIn
    {
        IPointCloudRegionIntegration Integration { get; }

        /// <summary>The class number of the region's points (1: unclassified).</summary>
        int Classification { get; set; }

        /// <summary>The engine cloud that holds the region's points.</summary>
        Guid ExternalObjectId { get; set; }

        string Name { get; set; }
        ColorMode ColorMode { get; set; }
        Color Color { get; set; }

        /// <summary>Reads again from the project's segmentation service whether the region is clipped.</summary>
        void UpdateSegmentationState();

        /// <summary>Puts the region's points back into the views' graphics caches.</summary>
        void AddToGraphicsCache();
    }
}
