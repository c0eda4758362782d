// Stand-in for the namespace Brimeto.Vce.Construction.Components of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.Components
{
    internal static class NamespaceDoc
    {
    }
}
