// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudRegionIntegration): the scan data engine side of a point cloud region.
using System;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudRegionIntegration
    {
        Guid ExternalObjectId { get; }

        /// <summary>How many points the region's cloud holds.</summary>
        long PointCount { get; }

        /// <summary>The id of the cloud of the region's selected points (all of them when none are selected).</summary>
        Guid GetSelectedCloudId();

        /// <summary>The engine object behind the region (for example its Brimeto.Sde.CloudId).</summary>
        T Provide<T>() where T : class;

        /// <summary>Whether the region's points are loaded in the engine.</summary>
        bool Connected { get; }
        /// <summary>Hands each of the region's points to the action, in the cloud's order.</summary>
        void GetPoints(System.Action<Brimeto.Vce.Geometry.Point3D> action);

        /// <summary>Hands each of the region's points, with what the scan recorded of it, to the action.</summary>
        void GetPointInfos(System.Action<PointInfo> action);

        /// <summary>Makes the region's cloud the points of all the scans of the project's scan database.</summary>
        void AddAllScans();

        /// <summary>The box around the region's points.</summary>
        Brimeto.Vce.Interfaces.PointCloud.Rectangle3D BoundingBox { get; }
    }
}
