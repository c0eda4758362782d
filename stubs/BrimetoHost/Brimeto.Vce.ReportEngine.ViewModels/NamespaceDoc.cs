// Stand-in for the namespace Brimeto.Vce.ReportEngine.ViewModels of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.ViewModels
{
    internal static class NamespaceDoc
    {
    }
}
