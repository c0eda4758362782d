// Stand-in for the namespace Brimeto.Vce.UIGlobals of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UIGlobals
{
    internal static class NamespaceDoc
    {
    }
}
