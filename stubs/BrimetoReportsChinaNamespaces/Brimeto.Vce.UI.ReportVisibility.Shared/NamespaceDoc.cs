// Stand-in for the namespace Brimeto.Vce.UI.ReportVisibility.Shared of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ReportVisibility.Shared
{
    internal static class NamespaceDoc
    {
    }
}
