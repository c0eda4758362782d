// Stand-in for the namespace Brimeto.Vce.Timings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Timings
{
    internal static class NamespaceDoc
    {
    }
}
