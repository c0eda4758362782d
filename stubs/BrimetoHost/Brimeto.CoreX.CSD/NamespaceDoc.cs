// Stand-in for the namespace Brimeto.CoreX.CSD of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.CoreX.CSD
{
    internal static class NamespaceDoc
    {
    }
}
