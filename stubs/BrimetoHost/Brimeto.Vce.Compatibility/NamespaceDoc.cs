// Stand-in for the namespace Brimeto.Vce.Compatibility of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Compatibility
{
    internal static class NamespaceDoc
    {
    }
}
