// Stand-in for the namespace Brimeto.Vce.Tools.Wrappers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Tools.Wrappers
{
    internal static class NamespaceDoc
    {
    }
}
