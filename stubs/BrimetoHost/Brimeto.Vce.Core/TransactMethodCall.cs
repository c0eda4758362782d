// Stand-in for Brimeto.Vce.Core.TransactMethodCall of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core
{
    /// <summary>A group of transactions: undone on dispose unless committed.</summary>
    public sealed class TransactMethodCall : IDisposable
    {
        private readonly ITransactionCollector collector;
        private readonly int start;
        private bool committed;

        public TransactMethodCall(ITransactionCollector collector)
        {
            this.collector = collector;
            start = (collector as TransactionCollector)?.Count ?? 0;
        }

        public void Commit() => committed = true;

        public void Dispose()
        {
            if (committed || !(collector is TransactionCollector tc)) return;
            while (tc.Count > start && tc.Undo()) { }
        }

        /// <summary>A group of transactions of the project's transaction manager.</summary>
        public TransactMethodCall(ITransactionControl control)
            : this(control as ITransactionCollector)
        {
        }

        /// <summary>Of a transaction manager (both a collector and a control): its transactions.</summary>
        public TransactMethodCall(ITransactionManager manager)
            : this((ITransactionCollector)manager)
        {
        }
    }
}
