// Stand-in for the namespace Brimeto.Vce.Runtime of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Runtime
{
    internal static class NamespaceDoc
    {
    }
}
