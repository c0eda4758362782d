// Stand-in for the namespace Brimeto.DiskIO of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.DiskIO
{
    internal static class NamespaceDoc
    {
    }
}
