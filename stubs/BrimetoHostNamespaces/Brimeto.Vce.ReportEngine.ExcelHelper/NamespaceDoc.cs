// Stand-in for the namespace Brimeto.Vce.ReportEngine.ExcelHelper of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.ExcelHelper
{
    internal static class NamespaceDoc
    {
    }
}
