// Stand-in for Brimeto.Vce.Interfaces.Transactions.ITransactionControl of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Transactions
{
    /// <summary>Marks groups of transactions.</summary>
    public interface ITransactionControl
    {
        void AddBeginMark(Brimeto.Vce.Interfaces.Core.CommandGranularity granularity, string description);
        void AddEndMark(Brimeto.Vce.Interfaces.Core.CommandGranularity granularity);

        /// <summary>Starts a transaction: what is done in it is undone when it is disposed without a commit.</summary>
        ITransactMethodCall StartTransaction();
    }
}
