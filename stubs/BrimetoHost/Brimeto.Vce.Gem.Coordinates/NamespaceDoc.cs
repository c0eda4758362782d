// Stand-in for the namespace Brimeto.Vce.Gem.Coordinates of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Coordinates
{
    internal static class NamespaceDoc
    {
    }
}
