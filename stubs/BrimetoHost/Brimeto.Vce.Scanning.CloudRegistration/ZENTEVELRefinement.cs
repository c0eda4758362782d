// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.ZENTEVELRefinement of the host application's registration engine, which
// is not here: plain, it refines nothing (Do answers false and there is no result).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class ZENTEVELRefinement
    {
        public ZENTEVELRefinement(IEnumerable<IPointCloudStation> referenceStations, List<List<IPointCloudStation>> stationsOnSameNetwork)
        {
        }

        /// <summary>The text the progress shows.</summary>
        public string ProgressMessage { get; set; }

        public OverallRefinementResult Result { get; private set; }

        /// <summary>Refines the stations on the reference (keeping their levelling or not): the engine is not here.</summary>
        public bool Do(bool keepLevelling) => false;
    }
}
