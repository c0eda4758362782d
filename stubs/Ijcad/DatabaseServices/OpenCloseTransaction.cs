// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.OpenCloseTransaction.
namespace Itjp.Ijcad.DatabaseServices
{
    public class OpenCloseTransaction : Transaction
    {
        internal OpenCloseTransaction(TransactionManager manager) : base(manager) { }
    }
}
