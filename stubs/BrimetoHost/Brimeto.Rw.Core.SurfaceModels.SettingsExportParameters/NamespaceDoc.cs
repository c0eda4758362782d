// Stand-in for the namespace Brimeto.Rw.Core.SurfaceModels.SettingsExportParameters of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Rw.Core.SurfaceModels.SettingsExportParameters
{
    internal static class NamespaceDoc
    {
    }
}
