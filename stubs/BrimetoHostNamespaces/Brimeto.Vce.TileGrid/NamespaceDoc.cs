// Stand-in for the namespace Brimeto.Vce.TileGrid of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.TileGrid
{
    internal static class NamespaceDoc
    {
    }
}
