// Stand-in for the namespace Brimeto.Vce.Interfaces.Transactions of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Transactions
{
    internal static class NamespaceDoc
    {
    }
}
