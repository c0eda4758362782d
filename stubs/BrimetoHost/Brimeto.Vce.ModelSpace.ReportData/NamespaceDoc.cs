// Stand-in for the namespace Brimeto.Vce.ModelSpace.ReportData of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ModelSpace.ReportData
{
    internal static class NamespaceDoc
    {
    }
}
