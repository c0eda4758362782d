// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudRegion of the host application's SDK: a point cloud region: a project member whose points are a cloud in the project's scan database.
using System;
using System.Drawing;
using Brimeto.Sde;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudRegion : EntityBase, IExposedPointCloudRegion, IPrimaryIntegratorHost<IPointCloudRegionIntegration>
    {
        public PointCloudRegion(uint serialNumber)
            : base(serialNumber)
        {
            Integration = new RegionIntegration(this);
        }

        public IPointCloudRegionIntegration Integration { get; }
        public int Classification { get; set; } = 1;
        public Guid ExternalObjectId { get; set; }
        public ColorMode ColorMode { get; set; } = ColorMode.Default;
        public Color Color { get; set; } = Color.White;

        private Database Database => ((PointCloudDatabaseIntegration)ScanningWorkflows.Provide(GetProject()).Integration).Database;

        private class RegionIntegration : IPointCloudRegionIntegration
        {
            private readonly PointCloudRegion region;

            public RegionIntegration(PointCloudRegion region)
            {
                this.region = region;
            }

            public Guid ExternalObjectId => region.ExternalObjectId;

            public long PointCount => region.ExternalObjectId == Guid.Empty ? 0 : new Cloud(region.Database.GetCloudId(region.ExternalObjectId)).PointCount;

            public Guid GetSelectedCloudId() => region.ExternalObjectId;

            /// <summary>Whether the region has a cloud in the scan database.</summary>
            public bool Connected => region.ExternalObjectId != Guid.Empty;

            /// <summary>The scans are the stations' scans that hold clouds (in the stand-in, scan members that are regions).</summary>
            public void AddAllScans()
            {
                var database = ScanningWorkflows.Provide(region.GetProject());
                var points = new System.Collections.Generic.List<SdeXYZ>();
                foreach (var scan in database.Scans)
                    if (scan is IPointCloudRegion scanRegion && scanRegion.ExternalObjectId != Guid.Empty)
                        points.AddRange(new Cloud(region.Database.GetCloudId(scanRegion.ExternalObjectId)).Points);
                region.ExternalObjectId = region.Database.AddCloudId(new Cloud(points)).Id;
            }

            public T Provide<T>() where T : class
            {
                if (typeof(T) == typeof(CloudId))
                    return region.Database.GetCloudId(region.ExternalObjectId) as T;
                return region.Database as T;
            }
            public void GetPoints(Action<Brimeto.Vce.Geometry.Point3D> action)
            {
                if (region.ExternalObjectId == Guid.Empty) return;
                foreach (var p in new Cloud(region.Database.GetCloudId(region.ExternalObjectId)).Points)
                    action(new Brimeto.Vce.Geometry.Point3D(p.X, p.Y, p.Z));
            }

            public void GetPointInfos(Action<PointInfo> action)
                => GetPoints(p => action(new PointInfo { Coordinates = p }));

            /// <summary>The box around the region's points (an empty box at the origin when it has none).</summary>
            public Brimeto.Vce.Interfaces.PointCloud.Rectangle3D BoundingBox
            {
                get
                {
                    double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
                    double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
                    GetPoints(p =>
                    {
                        minX = Math.Min(minX, p.X); minY = Math.Min(minY, p.Y); minZ = Math.Min(minZ, p.Z);
                        maxX = Math.Max(maxX, p.X); maxY = Math.Max(maxY, p.Y); maxZ = Math.Max(maxZ, p.Z);
                    });
                    if (minX > maxX)
                        return new Brimeto.Vce.Interfaces.PointCloud.Rectangle3D(new Brimeto.Vce.Geometry.Point3D(0, 0, 0), 0, 0, 0);
                    return new Brimeto.Vce.Interfaces.PointCloud.Rectangle3D(new Brimeto.Vce.Geometry.Point3D(minX, minY, minZ), maxX - minX, maxY - minY, maxZ - minZ);
                }
            }
        }

        /// <summary>Whether the region is clipped (as last read from the segmentation service).</summary>
        public bool IsSegmented { get; private set; }

        private ISegmentationManager SegmentationManager => (GetProject() as Brimeto.Vce.Core.Components.Project)?.ResolveService<ISegmentationManager>();

        /// <summary>A clipping of the region has started: the segmentation service marks it clipped.</summary>
        public void OnSegmentationStarted() => SegmentationManager?.AddSegmentation(SerialNumber);

        public void UpdateSegmentationState() => IsSegmented = SegmentationManager?.IsSegmented(SerialNumber) ?? false;

        /// <summary>How many times the region was put back into the views' caches (the stand-in's views draw nothing).</summary>
        public int GraphicsCacheAdds { get; private set; }

        public void AddToGraphicsCache() => GraphicsCacheAdds++;

        /// <summary>The scan database id of the scan picked in the region, and the scans the region's points come from.</summary>
        public Guid SelectedScanId { get; set; }
        public System.Collections.Generic.List<PointCloudScan> Scans { get; } = new System.Collections.Generic.List<PointCloudScan>();
    }
}
