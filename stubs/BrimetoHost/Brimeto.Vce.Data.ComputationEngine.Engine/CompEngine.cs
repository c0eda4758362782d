// Stand-in for Brimeto.Vce.Data.ComputationEngine.Engine.CompEngine of the host application's SDK (its survey network computation): a plain version that has the project's members recalculate.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.ComputationEngine.Engine
{
    public class CompEngine : IDisposable
    {
        private readonly IProject project;

        public CompEngine(IProject project) { this.project = project; }

        /// <summary>The errors, warnings and messages of the last computation, most severe first.</summary>
        public List<string> SortedErrorsWarningsAndMessages { get; } = new List<string>();

        /// <summary>Recalculates every member of the project.</summary>
        public void ComputeProject(bool notifyUI)
        {
            (project as Brimeto.Vce.Core.Components.Project)?.Calculate(notifyUI);
        }

        public void Dispose() { }

        /// <summary>Recalculates every member of the given project.</summary>
        public static void ComputeProject(IProject project, bool notifyUI)
        {
            using (var engine = new CompEngine(project))
                engine.ComputeProject(notifyUI);
        }
    }
}
