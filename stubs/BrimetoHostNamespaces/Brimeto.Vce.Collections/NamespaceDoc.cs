// Stand-in for the namespace Brimeto.Vce.Collections of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Collections
{
    internal static class NamespaceDoc
    {
    }
}
