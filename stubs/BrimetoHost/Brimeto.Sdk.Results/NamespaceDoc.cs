// Stand-in for the namespace Brimeto.Sdk.Results of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Results
{
    internal static class NamespaceDoc
    {
    }
}
