// Stand-in for the namespace Brimeto.Sdk.Data.Client of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Data.Client
{
    internal static class NamespaceDoc
    {
    }
}
