// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IPersistSnapIn of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member with a body the host creates, reads, writes and merges.</summary>
    public interface IPersistSnapIn : IPersistState, IUnique
    {
        void NewBody(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance, Brimeto.Vce.Interfaces.Core.ITransactionCollector transactionManager, Brimeto.Vce.Persistence.ICreationInformation creationSupport);
        void MergeBody(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance, Brimeto.Vce.Persistence.IPersistentComponentSource source, Brimeto.Vce.Interfaces.Client.IQueryMerge queryClient);
    
        /// <summary>Whether the member changed since the project was last saved.</summary>
        bool Dirty { get; }
    }
}
