// Stand-in for the namespace Brimeto.Sdk.Persistence of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Persistence
{
    internal static class NamespaceDoc
    {
    }
}
