// Stand-in for the namespace Brimeto.Vce.UI.UIManager.StatusBar.StatusBarPanes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.StatusBar.StatusBarPanes
{
    internal static class NamespaceDoc
    {
    }
}
