// Stand-in for the host SDK's transaction block helper (ITransactionManager.TransactionBlock): one undo group around a using block.
using System;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Interfaces.Core
{
    public static class TransactionManagerExtensions
    {
        /// <summary>Begins a command-level group named after the macro; disposing the result ends it.</summary>
        public static IDisposable TransactionBlock(this ITransactionManager manager, string macro)
        {
            manager.AddBeginMark(CommandGranularity.Command, macro);
            return new Block(manager);
        }

        private sealed class Block : IDisposable
        {
            private ITransactionManager manager;
            public Block(ITransactionManager manager) { this.manager = manager; }
            public void Dispose()
            {
                manager?.AddEndMark(CommandGranularity.Command);
                manager = null;
            }
        }
    }
}
