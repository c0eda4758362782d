// Stand-in for Brimeto.Vce.Interfaces.Core.ITransactionCollector of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>Runs transaction commands on a project and keeps them for undo.</summary>
    public interface ITransactionCollector
    {
        void Do(ITransactionCommand command);
        bool Undo();
        /// <summary>Marks where a method's commands begin; <see cref="UndoMethod"/> undoes back to the mark.</summary>
        int MarkMethodBegin();
        void UndoMethod(int mark);
    }
}
