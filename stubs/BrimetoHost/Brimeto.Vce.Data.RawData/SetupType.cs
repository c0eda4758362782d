// Stand-in for the setup types of the host application's SDK (Brimeto.Vce.Data.RawData): how a total station was set up, as the setup's position types.
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    public static class SetupType
    {
        /// <summary>A standard setup: on a known point.</summary>
        public const RDTSPositionType Standard = RDTSPositionType.KnownPoint;
    }
}
