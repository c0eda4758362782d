// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.UnlinkPointCloudStations of the host application's registration
// engine: takes stations out of their registration sets.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class UnlinkPointCloudStations
    {
        private readonly List<IPointCloudStation> stations;

        public UnlinkPointCloudStations(List<IPointCloudStation> stations) { this.stations = stations; }

        /// <summary>Each station gets a registration set of its own.</summary>
        public void Do()
        {
            foreach (var station in stations)
                if (station is PointCloudStation pcs)
                    pcs.ScanRegistrationSet = Guid.NewGuid();
        }
    }
}
