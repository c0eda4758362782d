// Stand-in for the namespace Brimeto.Vce.Solution.SettingsStoring of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Solution.SettingsStoring
{
    internal static class NamespaceDoc
    {
    }
}
