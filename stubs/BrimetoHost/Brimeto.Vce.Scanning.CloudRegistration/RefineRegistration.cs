// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.RefineRegistration of the host application's registration engine, which
// is not here: plain, it registers nothing (Do answers false and there are no results).
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class RefineRegistration
    {
        public RefineRegistration(IEnumerable<IPointCloudStation> referenceStations, IEnumerable<IPointCloudStation> movingStations)
        {
        }

        /// <summary>The text the progress shows.</summary>
        public string ProgressMessage { get; set; }

        /// <summary>The results and the frame the moving scans were moved by (none: nothing is registered).</summary>
        public ScanRegistrationResult Results { get; private set; }
        public IFrame IncrementalFrame { get; private set; }

        /// <summary>Registers the moving scans on the reference scans: the engine is not here, so nothing is registered.</summary>
        public bool Do(IEnumerable<IPointCloudStation> referenceStations, IEnumerable<IPointCloudStation> movingStations) => false;
    }
}
