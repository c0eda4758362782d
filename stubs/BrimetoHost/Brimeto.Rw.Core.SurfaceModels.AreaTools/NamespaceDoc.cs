// Stand-in for the namespace Brimeto.Rw.Core.SurfaceModels.AreaTools of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Rw.Core.SurfaceModels.AreaTools
{
    internal static class NamespaceDoc
    {
    }
}
