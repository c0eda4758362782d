// Stand-in for the namespace Brimeto.Sdk.UI.Controls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Controls
{
    internal static class NamespaceDoc
    {
    }
}
