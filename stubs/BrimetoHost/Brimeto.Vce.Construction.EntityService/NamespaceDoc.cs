// Stand-in for the namespace Brimeto.Vce.Construction.EntityService of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Construction.EntityService
{
    internal static class NamespaceDoc
    {
    }
}
