// Stand-in for Brimeto.Vce.Interfaces.Core.IProjectInternals of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>The project's own services, seen by the host's parts.</summary>
    public interface IProjectInternals
    {
        IConcordanceAccess Concordance { get; }
        ITransactionCollector TransactionCollector { get; }
        /// <summary>The project's units.</summary>
        Brimeto.Vce.Core.UnitServices.ProjectUnits Units { get; }
    }
}
