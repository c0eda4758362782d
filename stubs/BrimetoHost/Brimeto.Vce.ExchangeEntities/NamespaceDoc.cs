// Stand-in for the namespace Brimeto.Vce.ExchangeEntities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ExchangeEntities
{
    internal static class NamespaceDoc
    {
    }
}
