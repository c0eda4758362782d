// Stand-in for the namespace Brimeto.Vce.Environment of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Environment
{
    internal static class NamespaceDoc
    {
    }
}
