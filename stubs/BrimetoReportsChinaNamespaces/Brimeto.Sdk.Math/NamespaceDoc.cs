// Stand-in for the namespace Brimeto.Sdk.Math of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Math
{
    internal static class NamespaceDoc
    {
    }
}
