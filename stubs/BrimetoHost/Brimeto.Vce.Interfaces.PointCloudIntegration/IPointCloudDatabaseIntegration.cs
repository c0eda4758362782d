// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudDatabaseIntegration): the scan data engine side of a point cloud database.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudDatabaseIntegration
    {
        /// <summary>Creates an engine cloud of the points of one external object, filtered, from one source.</summary>
        T AddCloud<T>(Guid externalObjectId, IEnumerable<IFilter> filters, PointSource pointSource) where T : class;

        /// <summary>The engine object behind the database (for example its Brimeto.Sde.Database).</summary>
        T Provide<T>() where T : class;

        /// <summary>Stores the union of two stored clouds as a new cloud and gives its id.</summary>
        Guid CloudAdd(Guid first, Guid second);

        /// <summary>How many points the stored cloud holds (0 for an unknown id).</summary>
        long GetPointCount(Guid cloudId);

        /// <summary>Stores the union of the stored clouds as a new cloud and gives its id.</summary>
        Guid AddCloud(IEnumerable<Guid> cloudIds);

        /// <summary>Hands each point of the stored cloud to the action.</summary>
        void GetPointInfos(Guid cloudId, Action<PointInfo> action);

        /// <summary>A new cloud of at most maxPoints points picked at random from the clouds; its id.</summary>
        Guid CreateRandomlySampledCloud(IEnumerable<Guid> cloudIds, int maxPoints, Action<int> progress);

        /// <summary>A new cloud keeping one point a cell of the resolution's size (of at most maxInputPoints of the clouds' points); its id.</summary>
        Guid CreateSpatiallySampledCloud(IEnumerable<Guid> cloudIds, double resolution, long maxInputPoints, Action<int> progress);

        /// <summary>Makes a survey point of the project on the layer for each point of the clouds.</summary>
        void CreateCadPoints(IEnumerable<Guid> cloudIds, Action<int> progress, uint layer);

        /// <summary>Drops a cloud from the database.</summary>
        void RemoveCloud(Guid cloudId);
    
        /// <summary>The box round the stored cloud's points (an empty box at the origin for an unknown or empty cloud).</summary>
        Brimeto.Vce.Interfaces.PointCloud.Rectangle3D GetBoundingBox(Guid cloudId);

        /// <summary>The stations whose scans the given (previewed) regions hold points of.</summary>
        System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> GetStationListFromPreview(System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion> regions);

        /// <summary>Splits the clouds' points into those of the given scans and the others (two new clouds).</summary>
        ScanFilteredCloudPair CreateScanFilteredCloud(System.Collections.Generic.IEnumerable<Guid> cloudIds, System.Collections.Generic.IEnumerable<Guid> scanIds);
}
}
