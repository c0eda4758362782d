// Stand-in for the namespace Brimeto.Vce.Gem.Civil of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Civil
{
    internal static class NamespaceDoc
    {
    }
}
