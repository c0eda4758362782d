// Stand-in for the namespace Brimeto.Sdk.ReportViewer of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ReportViewer
{
    internal static class NamespaceDoc
    {
    }
}
