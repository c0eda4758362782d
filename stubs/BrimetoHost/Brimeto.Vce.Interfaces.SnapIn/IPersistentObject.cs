// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IPersistentObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>An object kept inside a project member (its owner) and persisted with it.</summary>
    public interface IPersistentObject : IPersistState, IOwnedObject
    {
        Guid Id { get; }
        void Message(NotificationMessage msg, object obj);
        void RecordDependencies(IDuplicatorInternals duplicator);
        void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport);
        void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient);
    }
}
