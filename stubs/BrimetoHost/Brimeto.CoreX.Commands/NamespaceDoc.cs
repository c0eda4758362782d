// Stand-in for the namespace Brimeto.CoreX.Commands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.CoreX.Commands
{
    internal static class NamespaceDoc
    {
    }
}
