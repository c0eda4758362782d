// Stand-in for the namespace Brimeto.Vce.Interfaces.UI.Preferences of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.UI.Preferences
{
    internal static class NamespaceDoc
    {
    }
}
