// Stand-in for the namespace Brimeto.Vce.UI.Controls.Settings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.Settings
{
    internal static class NamespaceDoc
    {
    }
}
