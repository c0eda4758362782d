// Stand-in for the namespace Brimeto.Vce.Gem.Plan of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Gem.Plan
{
    internal static class NamespaceDoc
    {
    }
}
