// Stand-in for the namespace Brimeto.Sdk.DisplayWindow of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.DisplayWindow
{
    internal static class NamespaceDoc
    {
    }
}
