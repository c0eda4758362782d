// Stand-in for the namespace Brimeto.Vce.Core.State of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.State
{
    internal static class NamespaceDoc
    {
    }
}
