// Stand-in for the namespace Brimeto.Vce.DataInterface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DataInterface
{
    internal static class NamespaceDoc
    {
    }
}
