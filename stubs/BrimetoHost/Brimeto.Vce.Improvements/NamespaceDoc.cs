// Stand-in for the namespace Brimeto.Vce.Improvements of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Improvements
{
    internal static class NamespaceDoc
    {
    }
}
