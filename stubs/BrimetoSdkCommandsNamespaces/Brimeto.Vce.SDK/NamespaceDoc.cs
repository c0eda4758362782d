// Stand-in for the namespace Brimeto.Vce.SDK of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.SDK
{
    internal static class NamespaceDoc
    {
    }
}
