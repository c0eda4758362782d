// Stand-in for the namespace Brimeto.Sdk.Foundation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Foundation
{
    internal static class NamespaceDoc
    {
    }
}
