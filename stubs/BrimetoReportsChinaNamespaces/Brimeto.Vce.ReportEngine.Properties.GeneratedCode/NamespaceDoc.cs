// Stand-in for the namespace Brimeto.Vce.ReportEngine.Properties.GeneratedCode of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.Properties.GeneratedCode
{
    internal static class NamespaceDoc
    {
    }
}
