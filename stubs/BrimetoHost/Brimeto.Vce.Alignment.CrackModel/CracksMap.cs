// Stand-in for Brimeto.Vce.Alignment.CrackModel.CracksMap of the host application's SDK: joins the cracks whose ends lie near
// one another.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public class CracksMap
    {
        private readonly List<CrackEnd> ends;
        private readonly double distance;
        private readonly IProject project;
        private readonly IProgressBarControl progressBar;

        public CracksMap(List<CrackEnd> ends, double distance, IProject project, IProgressBarControl progressBar)
        {
            this.ends = ends;
            this.distance = distance;
            this.project = project;
            this.progressBar = progressBar;
        }

        /// <summary>Joins pairs of ends of different cracks not farther apart (in plan) than the distance, nearest pairs first;
        /// a crack joined away is no longer joined again. Returns how many joins were made; stops where the progress bar is cancelled.</summary>
        public int Combine()
        {
            var pairs = new List<(CrackEnd A, CrackEnd B, double Distance)>();
            for (int i = 0; i < ends.Count; i++)
                for (int j = i + 1; j < ends.Count; j++)
                {
                    if (ends[i].Crack.SerialNumber == ends[j].Crack.SerialNumber) continue;
                    double d = CrackEnd.PlanDistance(ends[i].EndPoint, ends[j].EndPoint);
                    if (d <= distance) pairs.Add((ends[i], ends[j], d));
                }
            pairs = pairs.OrderBy(p => p.Distance).ToList();

            var used = new HashSet<CrackEnd>();
            var removed = new HashSet<uint>();
            // The crack a removed one was joined into, so later ends of it join the crack that holds its points now.
            var joinedInto = new Dictionary<uint, CrackElm>();
            int joins = 0;
            for (int k = 0; k < pairs.Count; k++)
            {
                if (progressBar != null)
                {
                    if (progressBar.Cancelled) break;
                    progressBar.SetProgress(100 * (k + 1) / pairs.Count);
                }
                var (a, b, _) = pairs[k];
                if (used.Contains(a) || used.Contains(b)) continue;
                CrackElm crackA = Holder(a.Crack, joinedInto), crackB = Holder(b.Crack, joinedInto);
                if (crackA.SerialNumber == crackB.SerialNumber) continue;
                var endA = new CrackEnd(crackA, a.EndPoint, a.Index);
                var endB = new CrackEnd(crackB, b.EndPoint, b.Index);
                if (!new CracksCombination(endA, endB).Combine(project)) continue;
                used.Add(a);
                used.Add(b);
                removed.Add(crackB.SerialNumber);
                joinedInto[crackB.SerialNumber] = crackA;
                joins++;
            }
            return joins;
        }

        private static CrackElm Holder(CrackElm crack, Dictionary<uint, CrackElm> joinedInto)
        {
            while (joinedInto.TryGetValue(crack.SerialNumber, out CrackElm into))
                crack = into;
            return crack;
        }
    }
}
