/*
 * Persistent snap-in that is also an editable list of mission commands, with default altitude and
 * speed, a settable home and a read-only geofence.
 */
using System.Collections.Generic;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.BestPractices.SnapIns.Interfaces
{
    public interface IMission : IList<IMissionCommand>, IPersistentSnapIn
    {
        double DefaultRelativeAltitude { get; set; }
        double DefaultFlightSpeed { get; set; }

        IHomeLocation Home { get; set; }
        IGeoFence GeoFence { get; }

    }
}
