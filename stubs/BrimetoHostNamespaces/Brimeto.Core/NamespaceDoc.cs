// Stand-in for the namespace Brimeto.Core of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Core
{
    internal static class NamespaceDoc
    {
    }
}
