// Stand-in for the namespace Brimeto.Sdk.Configuration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Configuration
{
    internal static class NamespaceDoc
    {
    }
}
