// Stand-in for the namespace Brimeto.Vce.Providers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Providers
{
    internal static class NamespaceDoc
    {
    }
}
