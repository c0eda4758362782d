// Stand-in for the namespace Brimeto.Vce.UI.Controls.GenericTree of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Controls.GenericTree
{
    internal static class NamespaceDoc
    {
    }
}
