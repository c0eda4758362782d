// Stand-in for Brimeto.Vce.Interfaces.RawData.ObservationStatus of the host application's SDK: the status an observation is compared with
// (a rough observation is one left out of use).
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Interfaces.RawData
{
    public static class ObservationStatus
    {
        public const EObsStatus Rough = EObsStatus.DisabledObs;
    }
}
