// Stand-in for the namespace Brimeto.Vce.ReportEngine.ReportComponents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.ReportComponents
{
    internal static class NamespaceDoc
    {
    }
}
