// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.ZENTEVELRegistration of the host application's registration engine,
// which is not here: plain, it registers nothing (Do answers false and there is no result).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Scanning;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class ZENTEVELRegistration : IScanRegistrationStrategy
    {
        public ZENTEVELRegistration(List<IPointCloudStation> referenceStations, List<List<IPointCloudStation>> movingStations)
        {
        }

        /// <summary>The text the progress shows.</summary>
        public string ProgressMessage { get; set; }

        public OverallRefinementResult Result { get; private set; }

        /// <summary>Registers the moving stations on the reference: the engine is not here.</summary>
        public bool Do(bool keepLevelling) => false;
    }
}
