// Stand-in for the namespace Brimeto.Vce.ReportEngine of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine
{
    internal static class NamespaceDoc
    {
    }
}
