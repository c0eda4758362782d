// Stand-in for the namespace Brimeto.Vce.Libraries.DataObjects of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Libraries.DataObjects
{
    internal static class NamespaceDoc
    {
    }
}
