// Stand-in for the namespace Brimeto.Vce.Preferences.UI.Preferences of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Preferences.UI.Preferences
{
    internal static class NamespaceDoc
    {
    }
}
