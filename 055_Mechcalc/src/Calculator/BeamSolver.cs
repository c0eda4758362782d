using System;
using System.Collections.Generic;

namespace Mechcalc.Calculator
{
    /// <summary>
    /// Straight beam on nodes along x (m), three degrees of freedom per node: axial u, deflection w
    /// (upwards) and rotation θ (counter-clockwise). Beam elements of constant EI (N·m²); the axial
    /// part uses one common stiffness, so axial reactions split by the stiffness of the bars alone.
    /// </summary>
    internal class BeamSolver
    {
        /// <summary>
        /// Every element uses this one axial stiffness, so its axial stiffness is 1/L, and axial
        /// support reactions split by bar lengths alone.
        /// </summary>
        private const double AxialStiffness = 1.0;

        private readonly double[] _x;
        private readonly double _ei;
        private readonly double[] _load;
        private readonly bool[] _fixed;
        private readonly double[] _q;

        public BeamSolver(double[] nodeX, double ei)
        {
            _x = nodeX;
            _ei = ei;
            _load = new double[nodeX.Length * 3];
            _fixed = new bool[nodeX.Length * 3];
            // One uniform load per element, so one fewer than the nodes; zero or one node gives no
            // elements.
            _q = new double[Math.Max(0, nodeX.Length - 1)];
        }

        public double[] Displacements { get; private set; }
        public double[] Reactions { get; private set; }

        public void AddNodeLoad(int node, double fx, double fz, double m)
        {
            // Degree of freedom index is node * 3 plus 0 for u, 1 for w, 2 for θ; loads add up
            // over repeated calls.
            _load[node * 3] += fx;
            _load[node * 3 + 1] += fz;
            _load[node * 3 + 2] += m;
        }

        public void Fix(int node, bool u, bool w, bool theta)
        {
            // OR keeps a degree of freedom fixed once any call has fixed it.
            _fixed[node * 3] |= u;
            _fixed[node * 3 + 1] |= w;
            _fixed[node * 3 + 2] |= theta;
        }

        /// <summary>Uniform load (N/m, upwards positive) on the element from node i to i + 1.</summary>
        public void AddElementLoad(int element, double q) => _q[element] += q;

        public double ElementLoad(int element) => _q[element];

        public void Solve()
        {
            int n = _load.Length;
            var k = new double[n, n];
            // Works on a copy so the equivalent element loads added below never build up in _load
            // over repeated solves.
            var f = (double[])_load.Clone();
            for (int e = 0; e < _q.Length; e++)
            {
                var L = _x[e + 1] - _x[e];
                var ke = ElementStiffness(L);
                // Element e joins nodes e and e + 1, so its six degrees of freedom are 3e to 3e +
                // 5.
                int[] map = { e * 3, e * 3 + 1, e * 3 + 2, e * 3 + 3, e * 3 + 4, e * 3 + 5 };
                for (int a = 0; a < 6; a++)
                    for (int b = 0; b < 6; b++)
                        k[map[a], map[b]] += ke[a, b];
                // Equivalent nodal loads of the uniform load.
                var q = _q[e];
                // Fixed-end forces of a uniform load: qL/2 at each end, moments +qL²/12 and
                // −qL²/12. With q = −1000 N/m and L = 2 m: −1000 N at both nodes, moments −333.3
                // and +333.3 N·m.
                f[e * 3 + 1] += q * L / 2;
                f[e * 3 + 2] += q * L * L / 12;
                f[e * 3 + 4] += q * L / 2;
                f[e * 3 + 5] -= q * L * L / 12;
            }

            var free = new List<int>();
            // Fixed degrees of freedom are left out of the system and keep zero displacement in d.
            for (int i = 0; i < n; i++) if (!_fixed[i]) free.Add(i);
            var a2 = new double[free.Count, free.Count];
            var b2 = new double[free.Count];
            for (int i = 0; i < free.Count; i++)
            {
                b2[i] = f[free[i]];
                for (int j = 0; j < free.Count; j++) a2[i, j] = k[free[i], free[j]];
            }
            var sol = SolveLinear(a2, b2);
            var d = new double[n];
            for (int i = 0; i < free.Count; i++) d[free[i]] = sol[i];

            var r = new double[n];
            for (int i = 0; i < n; i++)
            {
                if (!_fixed[i]) continue;
                double s = 0;
                for (int j = 0; j < n; j++) s += k[i, j] * d[j];
                // Reaction is K·d − F at fixed degrees of freedom only, so it includes the share
                // of element loads; free entries stay zero.
                r[i] = s - f[i];
            }
            Displacements = d;
            Reactions = r;
        }

        /// <summary>Deflection at t (0..1) along the element: Hermite shape plus the uniform-load part.</summary>
        public double Deflection(int element, double t)
        {
            var L = _x[element + 1] - _x[element];
            var d = Displacements;
            double w1 = d[element * 3 + 1], t1 = d[element * 3 + 2], w2 = d[element * 3 + 4], t2 = d[element * 3 + 5];
            double h1 = 1 - 3 * t * t + 2 * t * t * t;
            double h2 = L * (t - 2 * t * t + t * t * t);
            double h3 = 3 * t * t - 2 * t * t * t;
            double h4 = L * (-t * t + t * t * t);
            var x = t * L;
            // Clamped-clamped deflection of the uniform load: zero value and slope at both ends,
            // so the nodal values come from the Hermite part alone. Solve must have run, or
            // Displacements is null.
            var local = _q[element] * x * x * (L - x) * (L - x) / (24 * _ei);
            return h1 * w1 + h2 * t1 + h3 * w2 + h4 * t2 + local;
        }

        private double[,] ElementStiffness(double L)
        {
            var ei = _ei;
            var ea = AxialStiffness;
            var k = new double[6, 6];
            k[0, 0] = k[3, 3] = ea / L;
            k[0, 3] = k[3, 0] = -ea / L;
            // Bending terms for L = 2 m, EI = 1: a = 1.5, b = 1.5, c = 2, e = 1.
            double a = 12 * ei / (L * L * L), b = 6 * ei / (L * L), c = 4 * ei / L, e = 2 * ei / L;
            k[1, 1] = a; k[1, 2] = b; k[1, 4] = -a; k[1, 5] = b;
            k[2, 1] = b; k[2, 2] = c; k[2, 4] = -b; k[2, 5] = e;
            k[4, 1] = -a; k[4, 2] = -b; k[4, 4] = a; k[4, 5] = -b;
            k[5, 1] = b; k[5, 2] = e; k[5, 4] = -b; k[5, 5] = c;
            return k;
        }

        private static double[] SolveLinear(double[,] a, double[] b)
        {
            int n = b.Length;
            for (int col = 0; col < n; col++)
            {
                int piv = col;
                // Partial pivoting: the row with the largest magnitude in this column becomes the
                // pivot.
                for (int r = col + 1; r < n; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[piv, col])) piv = r;
                // A pivot near zero means a singular stiffness matrix, that is, a beam not held
                // against all motion. The threshold is absolute, not scaled to EI or L.
                if (Math.Abs(a[piv, col]) < 1e-12) throw new InvalidOperationException("支持が不十分です。");
                if (piv != col)
                {
                    for (int c = 0; c < n; c++) { var t = a[col, c]; a[col, c] = a[piv, c]; a[piv, c] = t; }
                    var tb = b[col]; b[col] = b[piv]; b[piv] = tb;
                }
                for (int r = col + 1; r < n; r++)
                {
                    var m = a[r, col] / a[col, col];
                    // Zero multipliers are common in the banded beam matrix and need no row
                    // update.
                    if (m == 0) continue;
                    for (int c = col; c < n; c++) a[r, c] -= m * a[col, c];
                    b[r] -= m * b[col];
                }
            }
            var x = new double[n];
            for (int r = n - 1; r >= 0; r--)
            {
                double s = b[r];
                for (int c = r + 1; c < n; c++) s -= a[r, c] * x[c];
                x[r] = s / a[r, r];
            }
            return x;
        }
    }
}
