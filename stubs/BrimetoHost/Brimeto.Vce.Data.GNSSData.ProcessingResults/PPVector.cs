// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.PPVector of the host application's SDK: a processed GNSS vector between two points, made from a baseline (its serial number).
namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public class PPVector : Brimeto.Vce.Core.EntityBase
    {
        public PPVector(uint serialNumber) : base(serialNumber) { }
        public uint BaselineSerialNumber { get; set; }
        public Brimeto.Vce.Coordinates.Point FromPoint { get; set; }
        public Brimeto.Vce.Coordinates.Point ToPoint { get; set; }
    }
}
