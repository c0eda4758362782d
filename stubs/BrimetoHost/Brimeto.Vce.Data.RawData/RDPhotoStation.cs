// Stand-in for Brimeto.Vce.Data.RawData.RDPhotoStation of the host application's SDK: an imaging station that took photos, with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    public class RDPhotoStation : RDImageStation
    {
        public RDPhotoStation(uint serialNumber) : base(serialNumber) { }
    

        /// <summary>The kind of instrument that took the photos.</summary>
        public InstrumentType InstrumentType { get; set; }

        /// <summary>How the station was set up.</summary>
        public Brimeto.Vce.Interfaces.RawData.RDTSPositionType SetupType { get; set; }
}
}
