// Stand-in for Brimeto.Vce.Alignment.CrackModel.CracksCombination of the host application's SDK: joins two cracks at their ends.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public class CracksCombination
    {
        private readonly CrackEnd first;
        private readonly CrackEnd second;

        public CracksCombination(CrackEnd first, CrackEnd second)
        {
            this.first = first;
            this.second = second;
        }

        /// <summary>Joins the second crack to the first at the two ends: the first crack takes the points of both, running
        /// from its far end through the joined ends to the second crack's far end; the second crack leaves the project.
        /// Returns false (and changes nothing) where both ends are of one crack.</summary>
        public bool Combine(IProject project)
        {
            CrackElm a = first.Crack, b = second.Crack;
            if (a == null || b == null || a.SerialNumber == b.SerialNumber)
                return false;
            var points = new List<CrackElm.CrackPoint>(a.CrackPoints);
            if (first.IsStartSide())
                points.Reverse();
            var others = new List<CrackElm.CrackPoint>(b.CrackPoints);
            if (!second.IsStartSide())
                others.Reverse();
            points.AddRange(others);
            a.CrackPoints = points;
            a.MarkGraphicsDirty();
            ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView).Remove(b.SerialNumber);
            return true;
        }
    }
}
