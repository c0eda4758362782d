// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.OverallRefinement of the host application's registration engine, which
// is not here: plain, it refines nothing (Do answers false and there is no result).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class OverallRefinement
    {
        public OverallRefinement(IEnumerable<IPointCloudStation> referenceStations, IEnumerable<IPointCloudStation> stationsToRefine)
        {
        }

        /// <summary>The text the progress shows.</summary>
        public string ProgressMessage { get; set; }

        public OverallRefinementResult Result { get; private set; }

        /// <summary>Refines the stations on the reference (keeping their levelling or not): the engine is not here.</summary>
        public bool Do(bool keepLevelling) => false;
    }
}
