// Stand-in for the namespace Brimeto.Vce.Surfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Surfaces
{
    internal static class NamespaceDoc
    {
    }
}
