// Stand-in for the namespace Brimeto.Vce.ReportEngine.Finished_Pavement of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ReportEngine.Finished_Pavement
{
    internal static class NamespaceDoc
    {
    }
}
