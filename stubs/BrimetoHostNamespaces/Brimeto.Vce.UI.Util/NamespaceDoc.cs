// Stand-in for the namespace Brimeto.Vce.UI.Util of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Util
{
    internal static class NamespaceDoc
    {
    }
}
