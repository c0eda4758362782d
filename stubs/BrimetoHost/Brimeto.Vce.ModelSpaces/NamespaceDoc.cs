// Stand-in for the namespace Brimeto.Vce.ModelSpaces of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ModelSpaces
{
    internal static class NamespaceDoc
    {
    }
}
