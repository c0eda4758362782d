// Stand-in for the namespace Brimeto.Vce.Plugins.ConstructionReports.ReportExtensions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Plugins.ConstructionReports.ReportExtensions
{
    internal static class NamespaceDoc
    {
    }
}
