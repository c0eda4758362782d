// Stand-in for the namespace Brimeto.Vce.Metrics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Metrics
{
    internal static class NamespaceDoc
    {
    }
}
