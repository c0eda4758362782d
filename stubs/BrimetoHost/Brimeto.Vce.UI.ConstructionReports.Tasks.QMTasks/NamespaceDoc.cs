// Stand-in for the namespace Brimeto.Vce.UI.ConstructionReports.Tasks.QMTasks of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ConstructionReports.Tasks.QMTasks
{
    internal static class NamespaceDoc
    {
    }
}
