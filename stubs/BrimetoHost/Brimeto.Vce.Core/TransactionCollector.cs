// Stand-in for Brimeto.Vce.Core.TransactionCollector of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core
{
    /// <summary>Does each command at once and keeps it for undo.</summary>
    public class TransactionCollector : ITransactionCollector
    {
        private readonly IConcordanceAccess concordance;
        private readonly Stack<ITransactionCommand> done = new Stack<ITransactionCommand>();

        public TransactionCollector(IConcordanceAccess concordance) { this.concordance = concordance; }

        public int Count => done.Count;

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
    }
}
