// Stand-in for Brimeto.Vce.Data.MobileMapping.RegistrationType of the host application's SDK: how a registration made a trajectory version.

namespace Brimeto.Vce.Data.MobileMapping
{
    public enum RegistrationType
    {
        Manual,
        FromControl,
        FromImages,
        CreateScanned,
        FromScanLevel,
        RunToRun,
        Scans,
        Traditional,
    }
}
