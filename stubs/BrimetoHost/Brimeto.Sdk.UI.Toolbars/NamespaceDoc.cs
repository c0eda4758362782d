// Stand-in for the namespace Brimeto.Sdk.UI.Toolbars of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Toolbars
{
    internal static class NamespaceDoc
    {
    }
}
