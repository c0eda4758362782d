// Stand-in for the namespace Brimeto.Vce.Features.ReportData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Features.ReportData
{
    internal static class NamespaceDoc
    {
    }
}
