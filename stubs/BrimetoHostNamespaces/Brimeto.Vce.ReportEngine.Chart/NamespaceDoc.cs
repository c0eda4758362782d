// Stand-in for the namespace Brimeto.Vce.ReportEngine.Chart of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.Chart
{
    internal static class NamespaceDoc
    {
    }
}
