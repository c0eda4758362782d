// Stand-in for the namespace Brimeto.Vce.Utility of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utility
{
    internal static class NamespaceDoc
    {
    }
}
