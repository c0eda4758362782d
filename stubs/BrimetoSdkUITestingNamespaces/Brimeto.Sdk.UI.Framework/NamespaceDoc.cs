// Stand-in for the namespace Brimeto.Sdk.UI.Framework of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Framework
{
    internal static class NamespaceDoc
    {
    }
}
