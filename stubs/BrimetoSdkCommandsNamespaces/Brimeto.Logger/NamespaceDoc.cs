// Stand-in for the namespace Brimeto.Logger of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Logger
{
    internal static class NamespaceDoc
    {
    }
}
