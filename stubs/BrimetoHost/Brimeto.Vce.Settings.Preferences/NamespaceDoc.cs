// Stand-in for the namespace Brimeto.Vce.Settings.Preferences of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Settings.Preferences
{
    internal static class NamespaceDoc
    {
    }
}
