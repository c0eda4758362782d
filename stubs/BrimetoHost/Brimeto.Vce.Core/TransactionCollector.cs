// Stand-in for Brimeto.Vce.Core.TransactionCollector of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core
{
    /// <summary>Does each command at once and keeps it for undo; marks group them.</summary>
    public class TransactionCollector : ITransactionManager
    {
        private readonly IConcordanceAccess concordance;
        private readonly Stack<ITransactionCommand> done = new Stack<ITransactionCommand>();
        private readonly Stack<string> marks = new Stack<string>();

        public TransactionCollector(IConcordanceAccess concordance) { this.concordance = concordance; }

        public int Count => done.Count;
        public int OpenMarks => marks.Count;

        public void Do(ITransactionCommand command)
        {
            command.Execute(concordance);
            done.Push(command);
        }

        public bool Undo()
        {
            if (done.Count == 0) return false;
            done.Pop().Unexecute(concordance);
            return true;
        }

        public void AddBeginMark(CommandGranularity granularity, string description) => marks.Push(description);

        public Brimeto.Vce.Interfaces.Transactions.ITransactMethodCall StartTransaction() => new MethodCall(this, done.Count);

        private class MethodCall : Brimeto.Vce.Interfaces.Transactions.ITransactMethodCall
        {
            private readonly TransactionCollector collector;
            private readonly int start;
            private bool ended;

            public MethodCall(TransactionCollector collector, int start)
            {
                this.collector = collector;
                this.start = start;
            }

            public void Commit() => ended = true;

            public void Dispose()
            {
                if (ended)
                    return;
                ended = true;
                while (collector.done.Count > start && collector.Undo())
                {
                }
            }
        }

        public void AddEndMark(CommandGranularity granularity)
        {
            if (marks.Count > 0) marks.Pop();
        }
    }
}
