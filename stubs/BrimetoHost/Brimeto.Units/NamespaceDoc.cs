// Stand-in for the namespace Brimeto.Units of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Units
{
    internal static class NamespaceDoc
    {
    }
}
