// Stand-in for the namespace Brimeto.Sdk.UiControls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UiControls
{
    internal static class NamespaceDoc
    {
    }
}
