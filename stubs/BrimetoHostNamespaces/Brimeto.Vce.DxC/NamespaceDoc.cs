// Stand-in for the namespace Brimeto.Vce.DxC of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DxC
{
    internal static class NamespaceDoc
    {
    }
}
