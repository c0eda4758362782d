// Stand-in for the namespace Brimeto.Sdk.Exceptions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Exceptions
{
    internal static class NamespaceDoc
    {
    }
}
