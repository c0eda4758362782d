// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudInspectionContainer of the host application's SDK: the project's container of scan inspections, made in the project on first use; it holds the inspections it creates.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudInspectionContainer : EntityContainerBase, IPointCloudInspectionContainer, IPointCloudInspectionIntegration
    {
        public PointCloudInspectionContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public IPointCloudInspectionIntegration Integration => this;

        /// <summary>Gives the project's inspection container, making it when the project has none.</summary>
        public static bool TryGetInstance(IProject project, ref IPointCloudInspectionContainer container)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            container = root.OfType<PointCloudInspectionContainer>().FirstOrDefault() ?? root.Add<PointCloudInspectionContainer>();
            return true;
        }

        public IPointCloudInspection TryCreateInspection(ITriangleListForInspection[] references, IDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> subReferences, IPointCloudRegion region, string name, IColorMap colorMap, double maxDistance, bool absoluteDistance, object creationOptions, bool disableRecalculation)
            => Create(references.Where(r => r != null).Select(r => r.SerialNumber).ToArray(), region, name, colorMap, maxDistance, absoluteDistance);

        public IPointCloudInspection TryCreateInspection(IExposedPointCloudRegion reference, IPointCloudRegion region, string name, IColorMap colorMap, double maxDistance, bool absoluteDistance)
            => Create(new[] { reference.SerialNumber }, region, name, colorMap, maxDistance, absoluteDistance);

        private IPointCloudInspection Create(uint[] references, IPointCloudRegion region, string name, IColorMap colorMap, double maxDistance, bool absoluteDistance)
        {
            var inspection = Add<PointCloudInspection>();
            inspection.Name = name;
            inspection.RegionSerial = region.SerialNumber;
            inspection.References = references;
            inspection.ColorMap = colorMap;
            inspection.MaxDistance = maxDistance;
            inspection.AbsoluteDistance = absoluteDistance;
            return inspection;
        }
    }
}
