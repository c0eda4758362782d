// Stand-in for the namespace Brimeto.Vce.UI.UIManager.WpfControlHost of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.WpfControlHost
{
    internal static class NamespaceDoc
    {
    }
}
