// Stand-in for the namespace Brimeto.Sdk.DiskIO.SyncProvider of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DiskIO.SyncProvider
{
    internal static class NamespaceDoc
    {
    }
}
