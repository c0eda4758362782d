// Stand-in for the namespace Brimeto.Vce.Core.Transactions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Transactions
{
    internal static class NamespaceDoc
    {
    }
}
