// Stand-in for the namespace Brimeto.Vce.UI.HoopsControls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.HoopsControls
{
    internal static class NamespaceDoc
    {
    }
}
