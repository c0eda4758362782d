// Stand-in for Brimeto.Vce.Data.GNSSProcessor.NetworkAnalyst of the host application's SDK: finds the loops of the project's GNSS
// network: closed paths of three up to the given number of legs through the points joined by RTK vectors in use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.Data.GNSSProcessor
{
    public class NetworkAnalyst
    {
        private readonly Project project;

        public NetworkAnalyst(Project project)
        {
            this.project = project;
        }

        /// <summary>The loops of all RTK vectors of the project in use.</summary>
        public IList FindRTKVectorLoopClosures(int maxLegs)
            => FindRTKVectorLoopClosures(RawDataContainer.ProvideRawDataContainer(project).AllRawData.OfType<RTKVector>().Where(v => v.Status != RDGenericObs.RDStatus.Unused).ToList(), maxLegs);

        /// <summary>The loops the given vectors form: each a list of the serial numbers of its points in order (the loop closes
        /// from the last back to the first); each loop once, starting at its smallest serial number.</summary>
        public IList FindRTKVectorLoopClosures(IList vectors, int maxLegs)
        {
            var container = RawDataContainer.ProvideRawDataContainer(project);
            var neighbours = new SortedDictionary<uint, SortedSet<uint>>();
            foreach (RTKVector vector in vectors.OfType<RTKVector>())
            {
                var from = container.RawDataAccess.FindPoint(vector.Station);
                var to = container.RawDataAccess.FindPoint(vector);
                if (from == null || to == null || from.SerialNumber == to.SerialNumber) continue;
                Join(neighbours, from.SerialNumber, to.SerialNumber);
                Join(neighbours, to.SerialNumber, from.SerialNumber);
            }

            var loops = new ArrayList();
            foreach (uint start in neighbours.Keys)
                Extend(neighbours, new List<uint> { start }, maxLegs, loops);
            return loops;
        }

        private static void Join(SortedDictionary<uint, SortedSet<uint>> neighbours, uint a, uint b)
        {
            if (!neighbours.TryGetValue(a, out var set)) neighbours[a] = set = new SortedSet<uint>();
            set.Add(b);
        }

        private static void Extend(SortedDictionary<uint, SortedSet<uint>> neighbours, List<uint> path, int maxLegs, ArrayList loops)
        {
            uint start = path[0], last = path[path.Count - 1];
            foreach (uint next in neighbours[last])
            {
                // A loop closes back to its start; it is kept in one direction only (second point before the last).
                if (next == start && path.Count >= 3 && path[1] < last)
                    loops.Add(new ArrayList(path));
                else if (next > start && !path.Contains(next) && path.Count < maxLegs)
                {
                    path.Add(next);
                    Extend(neighbours, path, maxLegs, loops);
                    path.RemoveAt(path.Count - 1);
                }
            }
        }
    }
}
