// Stand-in for the namespace Brimeto.Vce.UIKeys of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UIKeys
{
    internal static class NamespaceDoc
    {
    }
}
