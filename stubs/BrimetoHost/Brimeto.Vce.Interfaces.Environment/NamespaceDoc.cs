// Stand-in for the namespace Brimeto.Vce.Interfaces.Environment of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Environment
{
    internal static class NamespaceDoc
    {
    }
}
