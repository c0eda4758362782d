// Stand-in for the namespace Brimeto.Vce.UI.Controls.ListControls.BasicDisplayControls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.ListControls.BasicDisplayControls
{
    internal static class NamespaceDoc
    {
    }
}
