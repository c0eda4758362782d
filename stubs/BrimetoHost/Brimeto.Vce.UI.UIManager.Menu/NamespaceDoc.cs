// Stand-in for the namespace Brimeto.Vce.UI.UIManager.Menu of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.Menu
{
    internal static class NamespaceDoc
    {
    }
}
