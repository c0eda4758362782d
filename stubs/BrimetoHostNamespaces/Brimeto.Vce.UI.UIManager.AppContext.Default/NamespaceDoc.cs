// Stand-in for the namespace Brimeto.Vce.UI.UIManager.AppContext.Default of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.AppContext.Default
{
    internal static class NamespaceDoc
    {
    }
}
