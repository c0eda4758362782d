// Stand-in for Brimeto.Vce.Scanning.Classification.ClassificationFactory of the host application's scanning engine:
// keeps the object classes chosen, checks the regions and makes their classification job.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.Classification
{
    public class ClassificationFactory : IClassificationFactory
    {
        public ClassificationFactory(System.Collections.IEnumerable classes)
        {
            Classes = classes.Cast<System.Enum>().ToList();
        }

        public IReadOnlyList<System.Enum> Classes { get; }

        /// <summary>Incompatible when no class is chosen or no region is given or one has no points.</summary>
        public ValidationResultStatus ValidateInput(IEnumerable<IPointCloudRegion> regions)
        {
            var list = regions?.ToList() ?? new List<IPointCloudRegion>();
            if (Classes.Count == 0 || list.Count == 0 || list.Any(r => r == null || r.Integration.PointCount == 0))
                return ValidationResultStatus.Incompatible;
            return ValidationResultStatus.Successful;
        }

        public ClassificationJob Create(IEnumerable<IPointCloudRegion> regions) => new ClassificationJob(regions.ToList(), Classes);
    }
}
