// Stand-in for the namespace Brimeto.Sdk.Vce of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Vce
{
    internal static class NamespaceDoc
    {
    }
}
