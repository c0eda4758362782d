// Stand-in for the namespace Brimeto.Vce.UI.UIEntityWrappers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIEntityWrappers
{
    internal static class NamespaceDoc
    {
    }
}
