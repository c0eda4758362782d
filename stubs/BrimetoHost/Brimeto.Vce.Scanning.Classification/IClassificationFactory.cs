// Stand-in for Brimeto.Vce.Scanning.Classification.IClassificationFactory of the host application's scanning engine:
// makes the classification job of regions for the object classes chosen.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.Classification
{
    public interface IClassificationFactory
    {
        /// <summary>The object classes chosen (values of one of the classifier's class enums).</summary>
        IReadOnlyList<System.Enum> Classes { get; }

        ValidationResultStatus ValidateInput(IEnumerable<IPointCloudRegion> regions);

        ClassificationJob Create(IEnumerable<IPointCloudRegion> regions);
    }
}
