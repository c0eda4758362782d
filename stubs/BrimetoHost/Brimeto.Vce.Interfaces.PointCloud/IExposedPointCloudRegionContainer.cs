// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegionContainer of the host application's SDK: the project's container of point cloud regions.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IExposedPointCloudRegionContainer : IEnumerable<ISnapIn>, ICollectionOfEntities
    {
        /// <summary>Adds a new, empty region.</summary>
        IExposedPointCloudRegion Add();

        void Remove(uint serialNumber);

        /// <summary>The name, or the name with the first free " (n)" after it when a region has it already.</summary>
        string MakeUniqueRegionName(string name);

        /// <summary>The scan engine's operations on the regions.</summary>
        Brimeto.Vce.Interfaces.PointCloudIntegration.IExposedPointCloudRegionContainerIntegration PrimeIntegration { get; }

        IDefaultExposedPointCloudRegion DefaultExposedPointCloudRegion { get; }

        IDefaultExposedPointCloudRegion GetOrAddDefaultExposedPointCloudRegion();
    }
}
