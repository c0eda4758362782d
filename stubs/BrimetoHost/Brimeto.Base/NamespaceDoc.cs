// Stand-in for the namespace Brimeto.Base of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Base
{
    internal static class NamespaceDoc
    {
    }
}
