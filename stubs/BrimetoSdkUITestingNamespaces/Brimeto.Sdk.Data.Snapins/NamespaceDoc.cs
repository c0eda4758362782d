// Stand-in for the namespace Brimeto.Sdk.Data.Snapins of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Data.Snapins
{
    internal static class NamespaceDoc
    {
    }
}
