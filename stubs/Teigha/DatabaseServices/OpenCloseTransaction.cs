// Stand-in for the CAD library's Teigha.DatabaseServices.OpenCloseTransaction.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class OpenCloseTransaction : Transaction
    {
        internal OpenCloseTransaction(TransactionManager manager) : base(manager) { }
    }
}
