// Stand-in for the namespace Brimeto.Vce.Gem.RoadGraphics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.RoadGraphics
{
    internal static class NamespaceDoc
    {
    }
}
