// Stand-in for Brimeto.Vce.Core.Transactions.TransactionStatus of the host application's SDK: the status of a record after transactions (the status of an observation).
namespace Brimeto.Vce.Core.Transactions
{
    public static class TransactionStatus
    {
        public const Brimeto.Vce.Data.RawData.EObsStatus Deleted = Brimeto.Vce.Data.RawData.EObsStatus.DeletedObs;
    }
}
