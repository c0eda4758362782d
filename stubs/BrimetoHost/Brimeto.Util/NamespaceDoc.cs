// Stand-in for the namespace Brimeto.Util of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Util
{
    internal static class NamespaceDoc
    {
    }
}
