// Stand-in for the namespace Brimeto.Sdk.Units.Extensions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Units.Extensions
{
    internal static class NamespaceDoc
    {
    }
}
