// Stand-in for the namespace Brimeto.Sdk.Core.Enums of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Core.Enums
{
    internal static class NamespaceDoc
    {
    }
}
