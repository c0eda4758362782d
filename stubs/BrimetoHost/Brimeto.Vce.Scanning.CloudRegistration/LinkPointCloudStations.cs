// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.LinkPointCloudStations of the host application's registration engine:
// puts stations in one registration set.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class LinkPointCloudStations
    {
        private readonly List<IPointCloudStation> stations;

        public LinkPointCloudStations(List<IPointCloudStation> stations) { this.stations = stations; }

        /// <summary>Every station joins the given registration set.</summary>
        public void Do(Guid registrationSet)
        {
            foreach (var station in stations)
                if (station is PointCloudStation pcs)
                    pcs.ScanRegistrationSet = registrationSet;
        }
    }
}
