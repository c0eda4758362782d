// Stand-in for the namespace Brimeto.Vce.StringsTable of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.StringsTable
{
    internal static class NamespaceDoc
    {
    }
}
