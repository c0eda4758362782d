// Stand-in for the namespace Brimeto.Vce.Construction.Gem of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.Gem
{
    internal static class NamespaceDoc
    {
    }
}
