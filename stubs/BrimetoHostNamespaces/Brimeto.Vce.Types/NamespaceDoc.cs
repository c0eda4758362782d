// Stand-in for the namespace Brimeto.Vce.Types of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Types
{
    internal static class NamespaceDoc
    {
    }
}
