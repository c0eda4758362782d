// Stand-in for the namespace Brimeto.Vce.CutFill of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.CutFill
{
    internal static class NamespaceDoc
    {
    }
}
