// Stand-in for Brimeto.Vce.Core.SnapInExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class SnapInExtensions
    {
        /// <summary>The project a member belongs to, found through its sites.</summary>
        public static IProject FindProject(this ISnapIn snapIn)
        {
            object s = snapIn;
            while (s != null)
            {
                if (s is IProject p) return p;
                if (s is Brimeto.Vce.Core.Transactions.SnapInTransact t) return t.GetProject();
                s = (s as IProjectEntity)?.GetSite();
            }
            return null;
        }

        /// <summary>The transaction collector of the project the member belongs to.</summary>
        public static ITransactionCollector GetTransactionCollector(this ISnapIn snapIn)
        {
            var project = FindProject(snapIn) as IProjectInternals;
            if (project != null) return project.TransactionCollector;
            throw new InvalidOperationException("The member is not part of a project.");
        }

        /// <summary>The concordance of the project the member belongs to.</summary>
        public static IConcordanceAccess GetConcordanceAccess(this ISnapIn snapIn)
        {
            var project = FindProject(snapIn) as IProjectInternals;
            if (project != null) return project.Concordance;
            throw new InvalidOperationException("The member is not part of a project.");
        }
    }
}
