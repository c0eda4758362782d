// Stand-in for Brimeto.Vce.Scanning.Classification.ClassificationJob of the host application's scanning engine: the
// regions to classify and the object classes to find in them.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.Classification
{
    public class ClassificationJob
    {
        public ClassificationJob(IReadOnlyList<IPointCloudRegion> regions, IReadOnlyList<System.Enum> classes)
        {
            Regions = regions;
            Classes = classes;
        }

        public IReadOnlyList<IPointCloudRegion> Regions { get; }
        public IReadOnlyList<System.Enum> Classes { get; }
    }
}
