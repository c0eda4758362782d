// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudDatabaseIntegration of the host application's SDK: the engine side of a project's point cloud database: its scan database, which holds the clouds in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudDatabaseIntegration : IPointCloudDatabaseIntegration, IExternalObjectProvider
    {
        public PointCloudDatabaseIntegration(Database database)
        {
            Database = database;
        }

        public Database Database { get; }

        public T Provide<T>() where T : class => Database as T;

        /// <summary>A cloud of the stored cloud's points; the stand-in applies no filters.</summary>
        public T AddCloud<T>(Guid externalObjectId, IEnumerable<IFilter> filters, PointSource pointSource) where T : class
            => new Cloud(Database.GetCloudId(externalObjectId)) as T;

        public Guid CloudAdd(Guid first, Guid second)
        {
            using (var union = new Cloud(new SdeObject[] { Database.GetCloudId(first), Database.GetCloudId(second) }))
                return Database.AddCloudId(union).Id;
        }

        public long GetPointCount(Guid cloudId)
        {
            try { return Database.GetPoints(cloudId).Count; }
            catch (SdeException) { return 0; }
        }

        public Guid AddCloud(IEnumerable<Guid> cloudIds)
        {
            using (var union = new Cloud(cloudIds.Select(id => (SdeObject)Database.GetCloudId(id)).ToList()))
                return Database.AddCloudId(union).Id;
        }

        public void GetPointInfos(Guid cloudId, Action<Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo> action)
        {
            foreach (var p in Database.GetPoints(cloudId))
                action(new Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo { Coordinates = new Brimeto.Vce.Geometry.Point3D(p.X, p.Y, p.Z) });
        }

        /// <summary>The project the database belongs to (the survey points made from clouds go there).</summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; set; }

        private List<SdeXYZ> PointsOf(IEnumerable<Guid> cloudIds) => cloudIds.SelectMany(id => Database.GetPoints(id)).ToList();

        public Guid CreateRandomlySampledCloud(IEnumerable<Guid> cloudIds, int maxPoints, Action<int> progress)
        {
            var points = PointsOf(cloudIds);
            if (points.Count > maxPoints)
            {
                var random = new Random();
                var kept = new HashSet<int>();
                while (kept.Count < maxPoints)
                    kept.Add(random.Next(points.Count));
                points = kept.OrderBy(i => i).Select(i => points[i]).ToList();
            }
            progress?.Invoke(100);
            return Database.AddCloudId(new Cloud(points)).Id;
        }

        public Guid CreateSpatiallySampledCloud(IEnumerable<Guid> cloudIds, double resolution, long maxInputPoints, Action<int> progress)
        {
            if (!(resolution > 0))
                throw new ArgumentOutOfRangeException(nameof(resolution));
            var cells = new HashSet<Tuple<long, long, long>>();
            var kept = new List<SdeXYZ>();
            foreach (var point in PointsOf(cloudIds).Take((int)Math.Min(maxInputPoints, int.MaxValue)))
            {
                if (cells.Add(Tuple.Create((long)Math.Floor(point.X / resolution), (long)Math.Floor(point.Y / resolution), (long)Math.Floor(point.Z / resolution))))
                    kept.Add(point);
            }
            progress?.Invoke(100);
            return Database.AddCloudId(new Cloud(kept)).Id;
        }

        public void CreateCadPoints(IEnumerable<Guid> cloudIds, Action<int> progress, uint layer)
        {
            var collection = Brimeto.Vce.Coordinates.PointCollection.ProvidePointCollection(Project);
            int number = collection.OfType<Brimeto.Vce.Coordinates.Point>().Count();
            foreach (var p in PointsOf(cloudIds))
            {
                var point = collection.Add<Brimeto.Vce.Coordinates.Point>();
                point.PointID = (++number).ToString(System.Globalization.CultureInfo.InvariantCulture);
                point.Position = new Brimeto.Vce.Geometry.Point3D(p.X, p.Y, p.Z);
                if (layer != 0)
                    point.Layer = layer;
            }
            progress?.Invoke(100);
        }

        public void RemoveCloud(Guid cloudId) => Database.RemoveCloudId(cloudId);
    
        public Brimeto.Vce.Interfaces.PointCloud.Rectangle3D GetBoundingBox(Guid cloudId)
        {
            System.Collections.Generic.IList<Brimeto.Sde.SdeXYZ> points;
            try { points = Database.GetPoints(cloudId).ToList(); }
            catch (SdeException) { points = new System.Collections.Generic.List<Brimeto.Sde.SdeXYZ>(); }
            if (points.Count == 0)
                return new Brimeto.Vce.Interfaces.PointCloud.Rectangle3D(new Brimeto.Vce.Geometry.Point3D(0, 0, 0), 0, 0, 0);
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y), minZ = points.Min(p => p.Z);
            return new Brimeto.Vce.Interfaces.PointCloud.Rectangle3D(new Brimeto.Vce.Geometry.Point3D(minX, minY, minZ),
                points.Max(p => p.X) - minX, points.Max(p => p.Y) - minY, points.Max(p => p.Z) - minZ);
        }

        /// <summary>The stations whose scans the regions hold points of: the stand-in's regions keep no record of the scans they
        /// came from, so with any region every station that has scans.</summary>
        public IEnumerable<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> GetStationListFromPreview(IEnumerable<Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion> regions)
        {
            if (Project == null || regions == null || !regions.Any())
                return Enumerable.Empty<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation>();
            return ScanningWorkflows.Provide(Project).Stations.Where(s => s.Scans.Any()).ToList();
        }

        /// <summary>Splits the clouds' points into those of the given scans and the others: the stand-in's clouds keep no
        /// record of their scans, so every point counts as one of the scans' and the other cloud is empty.</summary>
        public ScanFilteredCloudPair CreateScanFilteredCloud(IEnumerable<Guid> cloudIds, IEnumerable<Guid> scanIds)
            => new ScanFilteredCloudPair
            {
                IncludedByFilterCloudId = AddCloud(cloudIds),
                ExcludedByFilterCloudId = Database.AddCloudId(new Cloud(new SdeXYZ[0])).Id
            };
}
}
