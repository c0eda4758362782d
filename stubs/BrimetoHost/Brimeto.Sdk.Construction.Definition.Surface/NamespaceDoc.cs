// Stand-in for the namespace Brimeto.Sdk.Construction.Definition.Surface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Construction.Definition.Surface
{
    internal static class NamespaceDoc
    {
    }
}
