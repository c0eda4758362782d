// Stand-in for the namespace Brimeto.Vce.UI.ConstructionReports.Utilities.Takeoffs of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ConstructionReports.Utilities.Takeoffs
{
    internal static class NamespaceDoc
    {
    }
}
