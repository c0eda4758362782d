// Stand-in for the namespace Brimeto.Sdk.OperatorInput of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.OperatorInput
{
    internal static class NamespaceDoc
    {
    }
}
