// Stand-in for the namespace Brimeto.Vce.Reports.Helper of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Reports.Helper
{
    internal static class NamespaceDoc
    {
    }
}
