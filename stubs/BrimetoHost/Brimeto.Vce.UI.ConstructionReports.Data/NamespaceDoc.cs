// Stand-in for the namespace Brimeto.Vce.UI.ConstructionReports.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ConstructionReports.Data
{
    internal static class NamespaceDoc
    {
    }
}
