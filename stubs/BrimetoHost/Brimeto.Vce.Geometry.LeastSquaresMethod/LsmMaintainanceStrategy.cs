// Stand-in for Brimeto.Vce.Geometry.LeastSquaresMethod.LsmMaintainanceStrategy of the host application's SDK: a plain least-squares fitting of
// straights. The points are cut into runs: a run grows while the least-squares line through it keeps every point within the side distance
// and its chord within the longest length, and always until its chord reaches the shortest length. Each run gets its least-squares line
// (through the centroid along the main axis); the nodes are where neighbouring lines meet (the mean of the shared point's feet where they
// run parallel or meet far off), the ends the feet of the first and last points. The profile is fitted the same way on (station along
// the plan line, elevation) within the height distance. No arcs or spirals are fitted, so there are no tangential changes to fix.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    public class LsmMaintainanceStrategy : ILSMStrategy
    {
        private Brimeto.Vce.Geometry.PolySeg.PolySeg horizontal;
        private Brimeto.Vce.Geometry.PolySeg.PolySeg vertical;

        /// <summary>The station the fitted line starts at.</summary>
        public double SectionOfBeginning { get; set; }

        /// <summary>The shortest and longest chord of a fitted element.</summary>
        public double LengthMinOfAttempts { get; set; }
        public double LengthMaxOfAttempts { get; set; }

        public bool DoFixTangentialChanges { get; set; }

        /// <summary>How far a point may lie off the fitted plan line and profile.</summary>
        public double MaxSideDistance { get; set; }
        public double MaxHeightDistance { get; set; }

        /// <summary>Fits the plan line and the profile to the points.</summary>
        internal void Fit(IList<Point3D> points)
        {
            horizontal = null;
            vertical = null;
            if (points.Count < 2)
                return;
            var plan = FitLines(points.Select(p => (p.X, p.Y)).ToList(), MaxSideDistance);
            horizontal = new Brimeto.Vce.Geometry.PolySeg.PolySeg(plan.Select(p => new Point3D(p.Item1, p.Item2, 0.0)));
            horizontal.BeginStation = SectionOfBeginning;
            var profile = new List<(double, double)>();
            foreach (var p in points)
            {
                horizontal.FindPointFromPoint(new Point3D(p.X, p.Y), out Point3D _, out double distance);
                profile.Add((SectionOfBeginning + distance, p.Z));
            }
            vertical = new Brimeto.Vce.Geometry.PolySeg.PolySeg(FitLines(profile.OrderBy(p => p.Item1).ToList(), MaxHeightDistance).Select(p => new Point3D(p.Item1, p.Item2)));
        }

        /// <summary>PrimalLength: the mean length of the fitted plan elements (0 before fitting).</summary>
        public double ComputeRank(LSM_Prioritization prioritization)
            => horizontal == null || horizontal.Count < 2 ? 0.0 : horizontal.Length() / (horizontal.Count - 1);

        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => horizontal;

        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg() => vertical;

        private static double Chord(IList<(double, double)> p, int a, int b) => Math.Sqrt((p[b].Item1 - p[a].Item1) * (p[b].Item1 - p[a].Item1) + (p[b].Item2 - p[a].Item2) * (p[b].Item2 - p[a].Item2));

        /// <summary>The least-squares line through the points a to b: its centroid and unit direction.</summary>
        private static ((double x, double y) c, (double x, double y) d) LineThrough(IList<(double, double)> p, int a, int b)
        {
            int n = b - a + 1;
            double cx = 0, cy = 0;
            for (int i = a; i <= b; i++) { cx += p[i].Item1; cy += p[i].Item2; }
            cx /= n; cy /= n;
            double sxx = 0, syy = 0, sxy = 0;
            for (int i = a; i <= b; i++)
            {
                double dx = p[i].Item1 - cx, dy = p[i].Item2 - cy;
                sxx += dx * dx; syy += dy * dy; sxy += dx * dy;
            }
            double angle = 0.5 * Math.Atan2(2 * sxy, sxx - syy);
            var d = (Math.Cos(angle), Math.Sin(angle));
            // Along the run's own direction.
            if (d.Item1 * (p[b].Item1 - p[a].Item1) + d.Item2 * (p[b].Item2 - p[a].Item2) < 0)
                d = (-d.Item1, -d.Item2);
            return ((cx, cy), d);
        }

        private static double Deviation(IList<(double, double)> p, int a, int b)
        {
            var line = LineThrough(p, a, b);
            double worst = 0;
            for (int i = a; i <= b; i++)
                worst = Math.Max(worst, Math.Abs(line.d.x * (p[i].Item2 - line.c.y) - line.d.y * (p[i].Item1 - line.c.x)));
            return worst;
        }

        private static (double, double) Foot(((double x, double y) c, (double x, double y) d) line, (double, double) p)
        {
            double t = (p.Item1 - line.c.x) * line.d.x + (p.Item2 - line.c.y) * line.d.y;
            return (line.c.x + t * line.d.x, line.c.y + t * line.d.y);
        }

        private List<(double, double)> FitLines(IList<(double, double)> p, double tolerance)
        {
            var runs = new List<(int a, int b)>();
            int start = 0;
            while (start < p.Count - 1)
            {
                int end = start + 1;
                while (end + 1 < p.Count &&
                       (Chord(p, start, end) < LengthMinOfAttempts ||
                        (Deviation(p, start, end + 1) <= tolerance && (LengthMaxOfAttempts <= 0 || Chord(p, start, end + 1) <= LengthMaxOfAttempts))))
                    end++;
                runs.Add((start, end));
                start = end;
            }
            var lines = runs.Select(r => LineThrough(p, r.a, r.b)).ToList();
            var nodes = new List<(double, double)> { Foot(lines[0], p[0]) };
            for (int k = 1; k < lines.Count; k++)
            {
                var one = lines[k - 1];
                var two = lines[k];
                var shared = p[runs[k].a];
                double cross = one.d.x * two.d.y - one.d.y * two.d.x;
                (double, double) node = (double.NaN, double.NaN);
                if (Math.Abs(cross) > 1e-9)
                {
                    double t = ((two.c.x - one.c.x) * two.d.y - (two.c.y - one.c.y) * two.d.x) / cross;
                    node = (one.c.x + t * one.d.x, one.c.y + t * one.d.y);
                }
                double reach = Math.Min(Chord(p, runs[k - 1].a, runs[k - 1].b), Chord(p, runs[k].a, runs[k].b));
                if (double.IsNaN(node.Item1) || Math.Sqrt((node.Item1 - shared.Item1) * (node.Item1 - shared.Item1) + (node.Item2 - shared.Item2) * (node.Item2 - shared.Item2)) > reach)
                {
                    var f1 = Foot(one, shared);
                    var f2 = Foot(two, shared);
                    node = ((f1.Item1 + f2.Item1) / 2, (f1.Item2 + f2.Item2) / 2);
                }
                nodes.Add(node);
            }
            nodes.Add(Foot(lines[lines.Count - 1], p[p.Count - 1]));
            return nodes;
        }
    }
}
