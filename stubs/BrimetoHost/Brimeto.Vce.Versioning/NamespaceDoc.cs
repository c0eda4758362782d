// Stand-in for the namespace Brimeto.Vce.Versioning of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Versioning
{
    internal static class NamespaceDoc
    {
    }
}
