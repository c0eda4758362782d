// Stand-in for the namespace Brimeto.Sdk.UiCommands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UiCommands
{
    internal static class NamespaceDoc
    {
    }
}
