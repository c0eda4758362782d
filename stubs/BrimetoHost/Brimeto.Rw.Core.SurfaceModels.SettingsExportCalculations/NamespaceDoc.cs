// Stand-in for the namespace Brimeto.Rw.Core.SurfaceModels.SettingsExportCalculations of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Rw.Core.SurfaceModels.SettingsExportCalculations
{
    internal static class NamespaceDoc
    {
    }
}
