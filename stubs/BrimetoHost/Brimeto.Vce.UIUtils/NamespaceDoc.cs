// Stand-in for the namespace Brimeto.Vce.UIUtils of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UIUtils
{
    internal static class NamespaceDoc
    {
    }
}
