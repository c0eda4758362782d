// Stand-in for the namespace Brimeto.Vce.Core.Extensibility of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Extensibility
{
    internal static class NamespaceDoc
    {
    }
}
