// Stand-in for the namespace Brimeto.Vce.MemoryDataAccess of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.MemoryDataAccess
{
    internal static class NamespaceDoc
    {
    }
}
