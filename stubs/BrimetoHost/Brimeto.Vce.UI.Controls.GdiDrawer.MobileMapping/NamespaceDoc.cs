// Stand-in for the namespace Brimeto.Vce.UI.Controls.GdiDrawer.MobileMapping of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.GdiDrawer.MobileMapping
{
    internal static class NamespaceDoc
    {
    }
}
