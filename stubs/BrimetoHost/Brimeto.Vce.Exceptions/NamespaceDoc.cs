// Stand-in for the namespace Brimeto.Vce.Exceptions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Exceptions
{
    internal static class NamespaceDoc
    {
    }
}
