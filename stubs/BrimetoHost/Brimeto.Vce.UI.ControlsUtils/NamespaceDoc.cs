// Stand-in for the namespace Brimeto.Vce.UI.ControlsUtils of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.ControlsUtils
{
    internal static class NamespaceDoc
    {
    }
}
