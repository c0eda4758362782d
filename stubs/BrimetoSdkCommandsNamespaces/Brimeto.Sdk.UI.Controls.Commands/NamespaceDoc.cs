// Stand-in for the namespace Brimeto.Sdk.UI.Controls.Commands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Controls.Commands
{
    internal static class NamespaceDoc
    {
    }
}
