// Stand-in for Brimeto.Vce.Data.MobileMapping.ScanGenerationType of the host application's SDK: what the scan processing of
// a mission does: generate new scans of runs not processed yet, or refresh the files of the scans there are. The form and
// commands of the part name them as their host versions did (TMX is generation).
namespace Brimeto.Vce.Data.MobileMapping
{
    public enum ScanGenerationType
    {
        GenerateNewScans,
        Refresh,
        TMX = GenerateNewScans
    }
}
