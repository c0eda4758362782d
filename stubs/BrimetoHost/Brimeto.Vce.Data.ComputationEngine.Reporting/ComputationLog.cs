// Stand-in for Brimeto.Vce.Data.ComputationEngine.Reporting.ComputationLog of the host application's SDK: the project's computation log, kept in memory.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ComputationEngine.Reporting
{
    public class ComputationLog
    {
        private static readonly ConditionalWeakTable<IProject, ComputationLog> logs = new ConditionalWeakTable<IProject, ComputationLog>();

        public static ComputationLog GetComputationLog(IProject project) => logs.GetValue(project, p => new ComputationLog());

        public List<string> Entries { get; } = new List<string>();
    }
}
