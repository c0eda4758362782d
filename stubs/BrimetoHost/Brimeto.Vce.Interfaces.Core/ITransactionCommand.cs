// Stand-in for Brimeto.Vce.Interfaces.Core.ITransactionCommand of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>A change to a project that can be done and undone.</summary>
    public interface ITransactionCommand
    {
        void Execute(IConcordanceAccess concordanceAccess);
        void Unexecute(IConcordanceAccess concordanceAccess);
    }
}
