// Stand-in for the namespace Brimeto.Vce.Util.VceMath of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Util.VceMath
{
    internal static class NamespaceDoc
    {
    }
}
