// Stand-in for Brimeto.Vce.Data.ComputationEngine2.Scanning.ReducedScanObservation of the host application's computation
// engine: a scan observation reduced for the adjustment.
namespace Brimeto.Vce.Data.ComputationEngine2.Scanning
{
    public class ReducedScanObservation
    {
    }
}
