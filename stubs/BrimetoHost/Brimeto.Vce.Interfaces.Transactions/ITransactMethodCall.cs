// Stand-in for Brimeto.Vce.Interfaces.Transactions.ITransactMethodCall of the host application's SDK: a transaction that ends when disposed.
using System;

namespace Brimeto.Vce.Interfaces.Transactions
{
    public interface ITransactMethodCall : IDisposable
    {
    }
}
