// Stand-in for the namespace Brimeto.Vce.UiJS.Response of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UiJS.Response
{
    internal static class NamespaceDoc
    {
    }
}
