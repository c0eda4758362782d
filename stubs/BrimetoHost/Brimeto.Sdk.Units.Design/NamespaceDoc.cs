// Stand-in for the namespace Brimeto.Sdk.Units.Design of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Units.Design
{
    internal static class NamespaceDoc
    {
    }
}
