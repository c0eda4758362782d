// Stand-in for Brimeto.Vce.ReportEngine.ReportManager of the host application's SDK: the report definitions of each project.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.ReportEngine
{
    /// <summary>The report definitions of each project (the host adds one per report it shows).</summary>
    public static class ReportManager
    {
        private static readonly ConditionalWeakTable<IProject, List<ReportDefinition>> definitions = new ConditionalWeakTable<IProject, List<ReportDefinition>>();

        /// <summary>The project's report definitions (an empty list the first time; definitions are added to it).</summary>
        public static ICollection<ReportDefinition> GetReportDefinitions(IProject project) => definitions.GetValue(project, p => new List<ReportDefinition>());
    }
}
