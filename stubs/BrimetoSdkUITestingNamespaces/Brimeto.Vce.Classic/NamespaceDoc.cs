// Stand-in for the namespace Brimeto.Vce.Classic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Classic
{
    internal static class NamespaceDoc
    {
    }
}
