// Stand-in for the namespace Brimeto.Vce.UI.Resources of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Resources
{
    internal static class NamespaceDoc
    {
    }
}
