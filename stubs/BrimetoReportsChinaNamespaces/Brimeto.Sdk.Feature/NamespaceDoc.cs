// Stand-in for the namespace Brimeto.Sdk.Feature of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Feature
{
    internal static class NamespaceDoc
    {
    }
}
