// Stand-in for the namespace Brimeto.Vce.Diagnostics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Diagnostics
{
    internal static class NamespaceDoc
    {
    }
}
