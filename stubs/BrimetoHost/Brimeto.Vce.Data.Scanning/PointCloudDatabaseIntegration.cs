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
    }
}
