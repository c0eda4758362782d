// Stand-in for the namespace Brimeto.Vce.Data.DTM of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.DTM
{
    internal static class NamespaceDoc
    {
    }
}
