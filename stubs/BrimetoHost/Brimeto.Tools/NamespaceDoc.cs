// Stand-in for the namespace Brimeto.Tools of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Tools
{
    internal static class NamespaceDoc
    {
    }
}
