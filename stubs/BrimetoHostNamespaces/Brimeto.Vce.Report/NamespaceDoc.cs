// Stand-in for the namespace Brimeto.Vce.Report of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Report
{
    internal static class NamespaceDoc
    {
    }
}
