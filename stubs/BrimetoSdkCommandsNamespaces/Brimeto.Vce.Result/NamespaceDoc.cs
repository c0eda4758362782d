// Stand-in for the namespace Brimeto.Vce.Result of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Result
{
    internal static class NamespaceDoc
    {
    }
}
