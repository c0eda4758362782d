// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IDuplicatable of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member that can be copied; it tells the duplicator what it depends on.</summary>
    public interface IDuplicatable
    {
        void RecordDependencies(IDuplicatorInternals duplicator);
        void CopyBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IDuplicatable destination, IDuplicatorInternals duplicator);
    }
}
