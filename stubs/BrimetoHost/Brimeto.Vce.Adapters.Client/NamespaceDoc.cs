// Stand-in for the namespace Brimeto.Vce.Adapters.Client of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Adapters.Client
{
    internal static class NamespaceDoc
    {
    }
}
