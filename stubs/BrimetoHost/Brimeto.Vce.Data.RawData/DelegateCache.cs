// Stand-in for Brimeto.Vce.Data.RawData.DelegateCache of the host application's SDK: the shared tests of raw data records.
namespace Brimeto.Vce.Data.RawData
{
    public class DelegateCache
    {
        public static DelegateCache Instance { get; } = new DelegateCache();

        /// <summary>True for a turned-angle observation (a mean turned angle).</summary>
        public bool IsTurnedAngleObs(RDGenericObs obs) => obs is RDMeanTurnedAngle;

        /// <summary>True for a record of a turned angle (a mean turned angle or a total-station observation of its rounds).</summary>
        public bool IsTurnedAngleRecord(RDGenericObs obs) => obs is RDMeanTurnedAngle || (obs is RDTSObservation ts && ts.Round != null);
    }
}
