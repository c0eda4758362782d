// Stand-in for the namespace Brimeto.Vce.UI.UIManager.UIEvents of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.UIEvents
{
    internal static class NamespaceDoc
    {
    }
}
