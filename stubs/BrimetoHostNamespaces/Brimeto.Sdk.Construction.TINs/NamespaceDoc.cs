// Stand-in for the namespace Brimeto.Sdk.Construction.TINs of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.TINs
{
    internal static class NamespaceDoc
    {
    }
}
