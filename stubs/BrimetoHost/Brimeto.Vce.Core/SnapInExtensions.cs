// Stand-in for Brimeto.Vce.Core.SnapInExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class SnapInExtensions
    {
        /// <summary>The transaction collector of the project the member belongs to.</summary>
        public static ITransactionCollector GetTransactionCollector(this ISnapIn snapIn)
        {
            if (snapIn is EntityBase e) return e.GetTransactionCollector();
            throw new InvalidOperationException("The member is not part of a project.");
        }

        /// <summary>The concordance of the project the member belongs to.</summary>
        public static IConcordanceAccess GetConcordanceAccess(this ISnapIn snapIn)
        {
            if (snapIn is EntityBase e) return e.Concordance;
            throw new InvalidOperationException("The member is not part of a project.");
        }
    }
}
