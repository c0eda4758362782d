// Stand-in for the namespace Brimeto.Sdk.Properties of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Properties
{
    internal static class NamespaceDoc
    {
    }
}
