// Stand-in for the namespace Brimeto.Vce.UI.UserControlChrome of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.UserControlChrome
{
    internal static class NamespaceDoc
    {
    }
}
