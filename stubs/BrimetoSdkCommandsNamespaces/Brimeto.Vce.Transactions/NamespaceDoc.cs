// Stand-in for the namespace Brimeto.Vce.Transactions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Transactions
{
    internal static class NamespaceDoc
    {
    }
}
