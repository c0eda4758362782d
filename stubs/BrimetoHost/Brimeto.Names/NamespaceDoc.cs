// Stand-in for the namespace Brimeto.Names of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Names
{
    internal static class NamespaceDoc
    {
    }
}
