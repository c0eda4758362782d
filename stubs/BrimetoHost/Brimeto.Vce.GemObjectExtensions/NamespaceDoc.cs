// Stand-in for the namespace Brimeto.Vce.GemObjectExtensions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GemObjectExtensions
{
    internal static class NamespaceDoc
    {
    }
}
