// Stand-in for the namespace Brimeto.Vce.Interfaces.Tool of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Tool
{
    internal static class NamespaceDoc
    {
    }
}
