// Stand-in for the namespace Brimeto.Sdk.Tags of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Tags
{
    internal static class NamespaceDoc
    {
    }
}
