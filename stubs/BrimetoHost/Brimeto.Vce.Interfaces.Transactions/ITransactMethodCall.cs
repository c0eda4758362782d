// Stand-in for Brimeto.Vce.Interfaces.Transactions.ITransactMethodCall of the host application's SDK: a transaction in progress; disposing it without a commit undoes it.
using System;

namespace Brimeto.Vce.Interfaces.Transactions
{
    public interface ITransactMethodCall : IDisposable
    {
        void Commit();
    }
}
