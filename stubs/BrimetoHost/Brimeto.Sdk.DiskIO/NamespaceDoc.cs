// Stand-in for the namespace Brimeto.Sdk.DiskIO of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DiskIO
{
    internal static class NamespaceDoc
    {
    }
}
