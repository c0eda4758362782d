// Stand-in for the namespace Brimeto.Vce.UI.Gestures.MobileMapping of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Gestures.MobileMapping
{
    internal static class NamespaceDoc
    {
    }
}
