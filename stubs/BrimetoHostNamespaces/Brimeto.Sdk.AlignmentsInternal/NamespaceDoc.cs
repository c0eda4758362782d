// Stand-in for the namespace Brimeto.Sdk.AlignmentsInternal of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.AlignmentsInternal
{
    internal static class NamespaceDoc
    {
    }
}
