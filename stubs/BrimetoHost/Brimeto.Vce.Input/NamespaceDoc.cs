// Stand-in for the namespace Brimeto.Vce.Input of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Input
{
    internal static class NamespaceDoc
    {
    }
}
