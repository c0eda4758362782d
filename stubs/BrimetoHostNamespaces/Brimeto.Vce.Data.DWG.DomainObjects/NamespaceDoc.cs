// Stand-in for the namespace Brimeto.Vce.Data.DWG.DomainObjects of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.DWG.DomainObjects
{
    internal static class NamespaceDoc
    {
    }
}
