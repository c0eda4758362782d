// Stand-in for the namespace Brimeto.Vce.UI.UIManagerCore of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UIManagerCore
{
    internal static class NamespaceDoc
    {
    }
}
