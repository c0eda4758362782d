// Stand-in for the namespace Brimeto.Diagnostics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Diagnostics
{
    internal static class NamespaceDoc
    {
    }
}
