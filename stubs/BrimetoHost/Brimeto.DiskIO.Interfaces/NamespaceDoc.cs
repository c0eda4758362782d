// Stand-in for the namespace Brimeto.DiskIO.Interfaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.DiskIO.Interfaces
{
    internal static class NamespaceDoc
    {
    }
}
