// Stand-in for the namespace Brimeto.Sdk.Construction.Extensions.Conversions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.Extensions.Conversions
{
    internal static class NamespaceDoc
    {
    }
}
