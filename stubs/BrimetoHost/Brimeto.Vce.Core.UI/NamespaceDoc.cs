// Stand-in for the namespace Brimeto.Vce.Core.UI of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.UI
{
    internal static class NamespaceDoc
    {
    }
}
