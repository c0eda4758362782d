// Stand-in for Brimeto.Vce.Data.GNSSData.ProcessingResults.IGNSSProcResult of the host application's SDK: a GNSS processing result,
// with the serial number of the entity it belongs to.
namespace Brimeto.Vce.Data.GNSSData.ProcessingResults
{
    public interface IGNSSProcResult
    {
        uint ResultEntitySerial { get; }
    }
}
