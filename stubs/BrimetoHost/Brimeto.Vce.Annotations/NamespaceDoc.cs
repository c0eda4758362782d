// Stand-in for the namespace Brimeto.Vce.Annotations of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Annotations
{
    internal static class NamespaceDoc
    {
    }
}
