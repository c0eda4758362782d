// Stand-in for the namespace Brimeto.Vce.Core.Components.ConstructionReports of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Components.ConstructionReports
{
    internal static class NamespaceDoc
    {
    }
}
