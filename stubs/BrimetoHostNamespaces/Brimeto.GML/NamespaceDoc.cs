// Stand-in for the namespace Brimeto.GML of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.GML
{
    internal static class NamespaceDoc
    {
    }
}
