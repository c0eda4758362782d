// Stand-in for the namespace Brimeto.Sdk.RawDataUI of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.RawDataUI
{
    internal static class NamespaceDoc
    {
    }
}
