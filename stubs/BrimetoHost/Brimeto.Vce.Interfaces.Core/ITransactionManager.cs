// Stand-in for Brimeto.Vce.Interfaces.Core.ITransactionManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Interfaces.Client;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>Groups a project's transactions between begin and end marks.</summary>
    public interface ITransactionManager : ITransactionCollector, Brimeto.Vce.Core.ITransactionControl
    {
            void DraggingControl(DraggingMode mode);
        bool IsDragging();
}
}
