// Stand-in for the namespace Brimeto.Vce.Gem.Smooth of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Smooth
{
    internal static class NamespaceDoc
    {
    }
}
