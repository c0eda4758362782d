// Stand-in for the namespace Brimeto.Vce.Solution of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Solution
{
    internal static class NamespaceDoc
    {
    }
}
