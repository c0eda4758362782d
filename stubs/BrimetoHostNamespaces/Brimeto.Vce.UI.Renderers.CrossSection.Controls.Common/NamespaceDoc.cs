// Stand-in for the namespace Brimeto.Vce.UI.Renderers.CrossSection.Controls.Common of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Renderers.CrossSection.Controls.Common
{
    internal static class NamespaceDoc
    {
    }
}
