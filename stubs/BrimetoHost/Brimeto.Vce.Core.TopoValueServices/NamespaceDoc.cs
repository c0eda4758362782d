// Stand-in for the namespace Brimeto.Vce.Core.TopoValueServices of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.TopoValueServices
{
    internal static class NamespaceDoc
    {
    }
}
