// Stand-in for the namespace Brimeto.Vce.Queries of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Queries
{
    internal static class NamespaceDoc
    {
    }
}
