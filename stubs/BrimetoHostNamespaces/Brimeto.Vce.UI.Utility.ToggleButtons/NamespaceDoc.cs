// Stand-in for the namespace Brimeto.Vce.UI.Utility.ToggleButtons of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Utility.ToggleButtons
{
    internal static class NamespaceDoc
    {
    }
}
