// Stand-in for the namespace Brimeto.Vce.Interfaces.Result of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Result
{
    internal static class NamespaceDoc
    {
    }
}
