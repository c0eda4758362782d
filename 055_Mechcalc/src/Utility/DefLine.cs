using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;
using Mechcalc.Calculator;
using Mechcalc.Model;

namespace Mechcalc.Utility
{
    /// <summary>
    /// Deflection-line calculation of a straight beam. Input is the support and load list from
    /// Siji.ToInputData (positions in mm, L and Span in m, forces in N, moments in Nm, distributed
    /// loads in N/m from DStart), and E·Ieff in N·m². Calc writes the reactions (Rfx, Rfz, Rm) and
    /// displacements (Dx, Dz in m, Dm in rad) back into the list and gives the bending moment
    /// line (Nm) and the deflection line (mm) along the beam (x in m).
    /// </summary>
    public class DefLine
    {
        private const int AutoSplitCount = 100;
        private readonly List<Siji> _sijiList;
        private readonly int _splitCount;
        private readonly double _eIeff;

        public DefLine(List<Siji> sijiList, int splitCount, double eIeff)
        {
            _sijiList = sijiList;
            _splitCount = splitCount;
            _eIeff = eIeff;
        }

        public List<Point2d> MbPoints { get; } = new List<Point2d>();
        public List<Point2d> SPoints { get; } = new List<Point2d>();
        internal List<MinMaxPoint> KyokutiPoints { get; } = new List<MinMaxPoint>();
        public double MbMax { get; private set; }
        public double SMax { get; private set; }

        public void Calc()
        {
            var xs = _sijiList.Select(a => a.PosX / 1000).Concat(_sijiList.Where(a => a.Type == SijiType.DStart).Select(a => a.EndPosX / 1000))
                .OrderBy(a => a).ToList();
            var nodes = new List<double>();
            foreach (var x in xs)
                if (nodes.Count == 0 || !MathEx.IsZero(x - nodes[nodes.Count - 1])) nodes.Add(x);
            Func<double, int> nodeOf = x => nodes.FindIndex(n => MathEx.IsZero(n - x));

            var solver = new BeamSolver(nodes.ToArray(), _eIeff);
            foreach (var s in _sijiList)
            {
                var i = nodeOf(s.PosX / 1000);
                if (s.Type == SijiType.DStart)
                {
                    var end = nodeOf(s.EndPosX / 1000);
                    for (int e = i; e < end; e++) solver.AddElementLoad(e, s.Fz);
                    continue;
                }
                if (s.Type == SijiType.DEnd || s.Type == SijiType.Term) continue;
                solver.AddNodeLoad(i, s.Fx, s.Fz, s.M);
                solver.Fix(i, !s.IsValidFx, !s.IsValidFz, !s.IsValidM);
            }
            solver.Solve();

            // Reactions go to the first support entry at each node.
            var given = new HashSet<int>();
            foreach (var s in _sijiList)
            {
                if (s.Type == SijiType.DStart || s.Type == SijiType.DEnd || s.Type == SijiType.Term) continue;
                var i = nodeOf(s.PosX / 1000);
                s.Dx = solver.Displacements[i * 3];
                s.Dz = solver.Displacements[i * 3 + 1];
                s.Dm = solver.Displacements[i * 3 + 2];
                if (s.IsValidFx && s.IsValidFz && s.IsValidM) continue;
                if (!given.Add(i)) continue;
                s.Rfx = solver.Reactions[i * 3];
                s.Rfz = solver.Reactions[i * 3 + 1];
                s.Rm = solver.Reactions[i * 3 + 2];
            }

            // Point forces and couples at each node, loads and reactions together.
            var fz = new double[nodes.Count];
            var cm = new double[nodes.Count];
            foreach (var s in _sijiList)
            {
                if (s.Type == SijiType.DStart || s.Type == SijiType.DEnd || s.Type == SijiType.Term) continue;
                var i = nodeOf(s.PosX / 1000);
                fz[i] += s.Fz + s.Rfz;
                cm[i] += s.M + s.Rm;
            }

            var length = nodes[nodes.Count - 1] - nodes[0];
            int count = _splitCount > 0 ? _splitCount : AutoSplitCount;
            var samples = new List<double>();
            for (int k = 0; k <= count; k++) samples.Add(nodes[0] + length * k / count);
            samples.AddRange(nodes);
            samples = samples.OrderBy(a => a).Distinct().ToList();

            foreach (var x in samples)
            {
                MbPoints.Add(new Point2d(x, Moment(x, nodes, fz, cm, solver)));
                SPoints.Add(new Point2d(x, Deflection(x, nodes, solver) * 1000));
            }

            MbMax = MbPoints.Select(p => p.Y).OrderByDescending(Math.Abs).FirstOrDefault();
            SMax = SPoints.Select(p => p.Y).OrderByDescending(Math.Abs).FirstOrDefault();

            // Local extremes of the deflection line, away from the beam ends.
            for (int k = 1; k < SPoints.Count - 1; k++)
            {
                var d1 = SPoints[k].Y - SPoints[k - 1].Y;
                var d2 = SPoints[k + 1].Y - SPoints[k].Y;
                if (Math.Sign(d1) != Math.Sign(d2) && !MathEx.IsZero(SPoints[k].Y))
                    KyokutiPoints.Add(new MinMaxPoint(SPoints[k].X, SPoints[k].Y, true));
            }
        }

        /// <summary>Sagging-positive moment at x from everything left of it.</summary>
        private static double Moment(double x, List<double> nodes, double[] fz, double[] cm, BeamSolver solver)
        {
            double m = 0;
            for (int i = 0; i < nodes.Count && nodes[i] <= x + 1e-12; i++)
            {
                m += fz[i] * (x - nodes[i]) - cm[i];
                if (i + 1 < nodes.Count)
                {
                    var q = solver.ElementLoad(i);
                    var to = Math.Min(x, nodes[i + 1]);
                    var len = to - nodes[i];
                    if (len > 0) m += q * len * (x - (nodes[i] + to) / 2);
                }
            }
            return m;
        }

        private static double Deflection(double x, List<double> nodes, BeamSolver solver)
        {
            for (int e = 0; e < nodes.Count - 1; e++)
            {
                if (x > nodes[e + 1] + 1e-12) continue;
                var t = (x - nodes[e]) / (nodes[e + 1] - nodes[e]);
                return solver.Deflection(e, Math.Max(0, Math.Min(1, t)));
            }
            return solver.Displacements[(nodes.Count - 1) * 3 + 1];
        }
    }
}
