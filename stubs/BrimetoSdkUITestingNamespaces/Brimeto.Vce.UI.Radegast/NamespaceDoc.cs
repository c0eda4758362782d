// Stand-in for the namespace Brimeto.Vce.UI.Radegast of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Radegast
{
    internal static class NamespaceDoc
    {
    }
}
