// Stand-in for the namespace Brimeto.Rw.Core.SurfaceModels.FeatureDescription of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Rw.Core.SurfaceModels.FeatureDescription
{
    internal static class NamespaceDoc
    {
    }
}
