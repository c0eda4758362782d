// Stand-in for Brimeto.Vce.Data.RawData.RDScanObservation of the host application's SDK: an observation of a point taken
// in a scan from a scan (photo) station.
namespace Brimeto.Vce.Data.RawData
{
    public class RDScanObservation : RDGenericObs
    {
        public RDScanObservation(uint serialNumber) : base(serialNumber) { }

        /// <summary>How the observation was measured.</summary>
        public RDPhotoObsType ObservationType { get; set; }
    }
}
