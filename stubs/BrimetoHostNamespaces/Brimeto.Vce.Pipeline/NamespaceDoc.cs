// Stand-in for the namespace Brimeto.Vce.Pipeline of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Pipeline
{
    internal static class NamespaceDoc
    {
    }
}
