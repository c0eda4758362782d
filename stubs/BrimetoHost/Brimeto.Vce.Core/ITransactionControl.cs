// Stand-in for Brimeto.Vce.Core.ITransactionControl of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Transactions;

namespace Brimeto.Vce.Core
{
    /// <summary>Marks groups of transactions.</summary>
    public interface ITransactionControl
    {
        void AddBeginMark(CommandGranularity granularity, string description);
        void AddEndMark(CommandGranularity granularity);

        /// <summary>Starts a transaction: what is done in it is undone when it is disposed without a commit.</summary>
        ITransactMethodCall StartTransaction();
    }
}
