// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Tunnel.PointCloudFeatureHelper of the host application's SDK: the point
// cloud helpers of its construction commands (members the parts call), working on the stand-in's point cloud regions.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ConstructionCommands.Tunnel
{
    public static class PointCloudFeatureHelper
    {
        /// <summary>Whether an entity picker may offer the entity: a point cloud region.</summary>
        public static bool IsTargetPointCloudRegion(ISnapIn snapIn) => snapIn is IPointCloudRegion;

        /// <summary>The coordinates of the region's points (none for no region).</summary>
        public static Point3D[] GetPointCloudsCoords(IPointCloudRegion region)
        {
            var points = new List<Point3D>();
            region?.Integration?.GetPoints(points.Add);
            return points.ToArray();
        }

        /// <summary>The clouds of the selected point cloud regions that hold more than the given number of points.</summary>
        public static List<Guid> GetSelectedCloudIds(Project project, int minimumPointCount)
        {
            return GlobalSelection.SelectedMembers(project).OfType<IPointCloudRegion>()
                .Where(r => r.Integration != null && r.Integration.PointCount > minimumPointCount)
                .Select(r => r.Integration.GetSelectedCloudId())
                .Distinct()
                .ToList();
        }

        /// <summary>Takes out of the picker the point cloud regions whose points are not loaded.</summary>
        public static void RemoveNonExposedPointCloud(Project project, ComboBoxEntityPicker picker)
        {
            foreach (var region in picker.Items.OfType<IPointCloudRegion>().Where(r => r.Integration == null || !r.Integration.Connected).ToList())
                picker.Items.Remove(region);
        }

        /// <summary>The clouds of the selected point cloud regions, only that region's when one is named (0 names none).</summary>
        public static List<Guid> GetSelectedCloudIds(Project project, uint regionSerialNumber)
        {
            return GlobalSelection.SelectedMembers(project).OfType<IPointCloudRegion>()
                .Where(r => r.Integration != null && (regionSerialNumber == 0 || (r as Brimeto.Vce.Interfaces.SnapIn.ISnapIn)?.SerialNumber == regionSerialNumber))
                .Select(r => r.Integration.GetSelectedCloudId())
                .Distinct()
                .ToList();
        }
    }
}
