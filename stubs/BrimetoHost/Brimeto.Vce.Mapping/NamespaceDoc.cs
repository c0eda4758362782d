// Stand-in for the namespace Brimeto.Vce.Mapping of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Mapping
{
    internal static class NamespaceDoc
    {
    }
}
