// Stand-in for the namespace Brimeto.Vce.DataAccess of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DataAccess
{
    internal static class NamespaceDoc
    {
    }
}
