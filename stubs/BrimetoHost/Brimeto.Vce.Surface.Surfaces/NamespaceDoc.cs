// Stand-in for the namespace Brimeto.Vce.Surface.Surfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Surface.Surfaces
{
    internal static class NamespaceDoc
    {
    }
}
