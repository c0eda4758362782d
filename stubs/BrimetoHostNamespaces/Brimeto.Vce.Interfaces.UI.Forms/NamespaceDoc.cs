// Stand-in for the namespace Brimeto.Vce.Interfaces.UI.Forms of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.UI.Forms
{
    internal static class NamespaceDoc
    {
    }
}
