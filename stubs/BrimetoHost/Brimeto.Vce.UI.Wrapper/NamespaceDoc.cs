// Stand-in for the namespace Brimeto.Vce.UI.Wrapper of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Wrapper
{
    internal static class NamespaceDoc
    {
    }
}
