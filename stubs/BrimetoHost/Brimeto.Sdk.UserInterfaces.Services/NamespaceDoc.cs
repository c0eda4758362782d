// Stand-in for the namespace Brimeto.Sdk.UserInterfaces.Services of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterfaces.Services
{
    internal static class NamespaceDoc
    {
    }
}
