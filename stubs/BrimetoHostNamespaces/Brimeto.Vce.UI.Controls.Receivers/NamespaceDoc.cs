// Stand-in for the namespace Brimeto.Vce.UI.Controls.Receivers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.Receivers
{
    internal static class NamespaceDoc
    {
    }
}
