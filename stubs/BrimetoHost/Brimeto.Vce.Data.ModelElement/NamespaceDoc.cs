// Stand-in for the namespace Brimeto.Vce.Data.ModelElement of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.ModelElement
{
    internal static class NamespaceDoc
    {
    }
}
