// Stand-in for Brimeto.Vce.Core.TransactMethodCallCheckEmpty of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core
{
    /// <summary>A group of transactions that may end empty: undone on dispose unless committed (an empty group leaves nothing).</summary>
    public sealed class TransactMethodCallCheckEmpty : IDisposable
    {
        private readonly TransactMethodCall call;

        public TransactMethodCallCheckEmpty(ITransactionCollector collector) { call = new TransactMethodCall(collector); }

        public void Commit() => call.Commit();

        public void Dispose() => call.Dispose();
    }
}
