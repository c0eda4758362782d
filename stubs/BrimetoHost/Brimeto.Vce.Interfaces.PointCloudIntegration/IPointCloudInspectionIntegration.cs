// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudInspectionIntegration of the host application's SDK: the engine side of the project's scan inspections: it creates them.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudInspectionIntegration
    {
        /// <summary>Creates an inspection of the region's points against triangle lists (and, per list, some of their triangles).</summary>
        IPointCloudInspection TryCreateInspection(ITriangleListForInspection[] references, IDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> subReferences, IPointCloudRegion region, string name, IColorMap colorMap, double maxDistance, bool absoluteDistance, object creationOptions, bool disableRecalculation);

        /// <summary>Creates an inspection of the region's points against another region's points.</summary>
        IPointCloudInspection TryCreateInspection(IExposedPointCloudRegion reference, IPointCloudRegion region, string name, IColorMap colorMap, double maxDistance, bool absoluteDistance);
    }
}
