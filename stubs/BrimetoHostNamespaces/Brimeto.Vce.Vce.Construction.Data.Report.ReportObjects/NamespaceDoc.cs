// Stand-in for the namespace Brimeto.Vce.Vce.Construction.Data.Report.ReportObjects of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Vce.Construction.Data.Report.ReportObjects
{
    internal static class NamespaceDoc
    {
    }
}
