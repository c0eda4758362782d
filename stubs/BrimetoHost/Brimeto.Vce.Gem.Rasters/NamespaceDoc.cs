// Stand-in for the namespace Brimeto.Vce.Gem.Rasters of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Rasters
{
    internal static class NamespaceDoc
    {
    }
}
