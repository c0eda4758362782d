// Stand-in for Brimeto.Vce.Data.SDE.ExporterTdx.ExportMode of the host application's SDK (the host's TDX exporter):
// the ways a TDX export can be made. The host's own list of modes is not known; these two are the stand-in's.
namespace Brimeto.Vce.Data.SDE.ExporterTdx
{
    public enum ExportMode
    {
        ScansOnly,
        ScansAndPoints
    }
}
