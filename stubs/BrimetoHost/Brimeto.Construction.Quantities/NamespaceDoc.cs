// Stand-in for the namespace Brimeto.Construction.Quantities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Construction.Quantities
{
    internal static class NamespaceDoc
    {
    }
}
