// Stand-in for the namespace Brimeto.Vce.Keywords of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Keywords
{
    internal static class NamespaceDoc
    {
    }
}
