// Stand-in for the namespace Brimeto.Vce.RuntimeStrings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.RuntimeStrings
{
    internal static class NamespaceDoc
    {
    }
}
