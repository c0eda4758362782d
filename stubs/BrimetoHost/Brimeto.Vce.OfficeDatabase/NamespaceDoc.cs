// Stand-in for the namespace Brimeto.Vce.OfficeDatabase of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.OfficeDatabase
{
    internal static class NamespaceDoc
    {
    }
}
