// Stand-in for the namespace Brimeto.Vce.Construction.Core of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.Core
{
    internal static class NamespaceDoc
    {
    }
}
