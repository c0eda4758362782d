// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISnapIn of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member of a project: it gets the host's messages and can delete its state.</summary>
    public interface ISnapIn : IUnique, IEntity
    {
        void DeleteState(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance, Brimeto.Vce.Interfaces.Core.ITransactionCollector transactionManager);
        void Message(NotificationMessage msg, object obj);
    }
}
