// Stand-in for the namespace Brimeto.Vce.Gem.Earthwork of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Earthwork
{
    internal static class NamespaceDoc
    {
    }
}
