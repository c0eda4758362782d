// Stand-in for the namespace Brimeto.UiMap of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.UiMap
{
    internal static class NamespaceDoc
    {
    }
}
