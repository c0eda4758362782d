// Stand-in for the namespace Brimeto.Vce.UI.Controls.PropertyGrid.Utilities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.PropertyGrid.Utilities
{
    internal static class NamespaceDoc
    {
    }
}
