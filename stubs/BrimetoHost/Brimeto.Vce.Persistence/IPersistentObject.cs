// Stand-in for Brimeto.Vce.Persistence.IPersistentObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Persistence
{
    /// <summary>An object kept inside a project member (its owner) and persisted with it.</summary>
    public interface IPersistentObject : IPersistState
    {
        Guid Id { get; }
        void ClearOwner();
        IPersistentSnapIn GetOwner();
        void SetOwner(IPersistentSnapIn owner);
        void Message(NotificationMessage msg, object obj);
        void RecordDependencies(IDuplicatorInternals duplicator);
        void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport);
        void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient);
    }
}
