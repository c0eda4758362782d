// Stand-in for the namespace Brimeto.Vce.UI.UIManager.Dialog of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManager.Dialog
{
    internal static class NamespaceDoc
    {
    }
}
