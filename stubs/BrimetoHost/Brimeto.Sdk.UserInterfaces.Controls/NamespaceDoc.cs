// Stand-in for the namespace Brimeto.Sdk.UserInterfaces.Controls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterfaces.Controls
{
    internal static class NamespaceDoc
    {
    }
}
