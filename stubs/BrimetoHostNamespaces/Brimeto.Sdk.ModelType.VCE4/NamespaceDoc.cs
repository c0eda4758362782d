// Stand-in for the namespace Brimeto.Sdk.ModelType.VCE4 of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.ModelType.VCE4
{
    internal static class NamespaceDoc
    {
    }
}
