// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.CoarseRegistration of the host application's registration engine, which
// is not here: plain, it registers nothing (Do answers false and there are no results).
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class CoarseRegistration
    {
        public CoarseRegistration(IEnumerable<IPointCloudStation> referenceStations, IEnumerable<IPointCloudStation> movingStations)
        {
        }

        /// <summary>Whether the coarse registration is refined on the clouds, and whether the moving scans keep their levelling.</summary>
        public bool DoRefine { get; set; }
        public bool KeepLevelling { get; set; }
        /// <summary>The text the progress shows.</summary>
        public string ProgressMessage { get; set; }

        /// <summary>The results and the frame the moving scans were moved by (none: nothing is registered).</summary>
        public ScanRegistrationResult Results { get; private set; }
        public IFrame IncrementalFrame { get; private set; }

        /// <summary>Registers the moving scans on the reference scans: the engine is not here, so nothing is registered.</summary>
        public bool Do(IEnumerable<IPointCloudStation> referenceStations, List<Point3D> referencePoints, IEnumerable<IPointCloudStation> movingStations, List<Point3D> movingPoints) => false;
    }
}
