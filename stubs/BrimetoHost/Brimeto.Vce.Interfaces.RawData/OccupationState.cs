// Stand-in for Brimeto.Vce.Interfaces.RawData.OccupationState of the host application's SDK: the state an occupation is compared with
// (a marker occupation is one left out of use).
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Interfaces.RawData
{
    public static class OccupationState
    {
        public const EObsStatus Marker = EObsStatus.DisabledObs;
    }
}
