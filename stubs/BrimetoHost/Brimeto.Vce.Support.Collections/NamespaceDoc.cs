// Stand-in for the namespace Brimeto.Vce.Support.Collections of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Support.Collections
{
    internal static class NamespaceDoc
    {
    }
}
