// Stand-in for the namespace Brimeto.Sdk.Interfaces.Localization of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Interfaces.Localization
{
    internal static class NamespaceDoc
    {
    }
}
