// Stand-in for the namespace Brimeto.Sdk.Testing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Testing
{
    internal static class NamespaceDoc
    {
    }
}
