// Stand-in for the namespace Brimeto.Vce.Feature.Config of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Feature.Config
{
    internal static class NamespaceDoc
    {
    }
}
