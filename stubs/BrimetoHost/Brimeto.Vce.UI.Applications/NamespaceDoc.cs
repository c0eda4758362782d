// Stand-in for the namespace Brimeto.Vce.UI.Applications of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Applications
{
    internal static class NamespaceDoc
    {
    }
}
