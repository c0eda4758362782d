// Stand-in for the namespace Brimeto.Vce.UI.CursorItemProviders.MobileMapping of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.CursorItemProviders.MobileMapping
{
    internal static class NamespaceDoc
    {
    }
}
