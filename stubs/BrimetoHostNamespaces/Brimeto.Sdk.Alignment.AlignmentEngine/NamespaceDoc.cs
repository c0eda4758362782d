// Stand-in for the namespace Brimeto.Sdk.Alignment.AlignmentEngine of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Alignment.AlignmentEngine
{
    internal static class NamespaceDoc
    {
    }
}
