// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IPersistState of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IPersistState
    {
        void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source);
        void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink);
    }
}
