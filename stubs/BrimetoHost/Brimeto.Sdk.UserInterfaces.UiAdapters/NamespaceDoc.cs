// Stand-in for the namespace Brimeto.Sdk.UserInterfaces.UiAdapters of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterfaces.UiAdapters
{
    internal static class NamespaceDoc
    {
    }
}
