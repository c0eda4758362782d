// Stand-in for the namespace Brimeto.Sdk.Construction.Utilities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.Utilities
{
    internal static class NamespaceDoc
    {
    }
}
