// Stand-in for the namespace Brimeto.Vce.UI.MobileMapping.Components of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.MobileMapping.Components
{
    internal static class NamespaceDoc
    {
    }
}
