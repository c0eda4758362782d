// Stand-in for the namespace Brimeto.Vce.UI.Interfaces.Controls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Interfaces.Controls
{
    internal static class NamespaceDoc
    {
    }
}
