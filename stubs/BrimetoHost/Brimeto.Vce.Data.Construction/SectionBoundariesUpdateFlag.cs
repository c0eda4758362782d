// Stand-in for Brimeto.Vce.Data.Construction.SectionBoundariesUpdateFlag of the host application's SDK: keeps, for each project, the
// section boundaries added since its sections were last worked out.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Brimeto.Vce.Data.Construction
{
    public static class SectionBoundariesUpdateFlag
    {
        private static readonly ConditionalWeakTable<Brimeto.Vce.Interfaces.Client.IProject, List<uint>> added = new ConditionalWeakTable<Brimeto.Vce.Interfaces.Client.IProject, List<uint>>();

        /// <summary>Notes that a section boundary was added to the project.</summary>
        public static void AddSectionBoundary(Brimeto.Vce.Interfaces.Client.IProject project, Boundary boundary)
        {
            var list = added.GetValue(project, p => new List<uint>());
            if (!list.Contains(boundary.SerialNumber))
                list.Add(boundary.SerialNumber);
        }
    }
}
