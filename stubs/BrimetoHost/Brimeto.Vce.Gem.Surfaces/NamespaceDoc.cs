// Stand-in for the namespace Brimeto.Vce.Gem.Surfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Surfaces
{
    internal static class NamespaceDoc
    {
    }
}
