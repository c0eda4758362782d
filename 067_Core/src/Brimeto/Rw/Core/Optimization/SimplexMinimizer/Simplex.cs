using System;
using System.Linq;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Optimization.SimplexMinimizer
{
    /// <summary>
    /// Nelder-Mead downhill simplex minimisation of a function of several variables.
    /// </summary>
    public static class Simplex
    {
        /// <summary>
        /// Minimises function starting at start, with a first simplex of size step along each axis.
        /// Stops when the function values of the simplex differ by less than tolerance (relative)
        /// or after maxEvaluations function calls; returns the best point found.
        /// </summary>
        public static Vector Minimize(Vector start, double step, Func<Vector, double> function, double tolerance, int maxEvaluations)
        {
            // A simplex in n dimensions has n + 1 corners.
            int n = start.Dimension();
            var points = new Vector[n + 1];
            var values = new double[n + 1];
            points[0] = new Vector(start.ToArray());
            for (int i = 0; i < n; i++)
            {
                double[] p = start.ToArray();
                p[i] += step;
                points[i + 1] = new Vector(p);
            }
            int evaluations = 0;
            for (int i = 0; i <= n; i++)
            {
                values[i] = function(points[i]);
                evaluations++;
            }

            // The initial n + 1 evaluations always run, and a shrink adds n more, so the total can
            // exceed maxEvaluations.
            while (evaluations < maxEvaluations)
            {
                // The corners are re-sorted each round: best at 0, worst at n.
                int[] order = Enumerable.Range(0, n + 1).OrderBy(i => values[i]).ToArray();
                points = order.Select(i => points[i]).ToArray();
                values = order.Select(i => values[i]).ToArray();
                double spread = Math.Abs(values[n] - values[0]);
                // The 1e-300 term lets the test pass when both values are exactly zero.
                if (spread <= tolerance * (Math.Abs(values[0]) + Math.Abs(values[n]) + 1e-300))
                {
                    break;
                }

                // The centroid averages all corners but the worst. For n = 1 it is just the best
                // point.
                Vector centroid = points[0];
                for (int i = 1; i < n; i++)
                {
                    centroid = centroid + points[i];
                }
                centroid = centroid * (1.0 / n);

                // Reflection uses coefficient 1, expansion 2 and contraction 0.5.
                Vector reflected = centroid + ((centroid - points[n]) * 1.0);
                double fr = function(reflected);
                evaluations++;
                if (fr < values[0])
                {
                    Vector expanded = centroid + ((centroid - points[n]) * 2.0);
                    double fe = function(expanded);
                    evaluations++;
                    if (fe < fr)
                    {
                        points[n] = expanded;
                        values[n] = fe;
                    }
                    else
                    {
                        points[n] = reflected;
                        values[n] = fr;
                    }
                }
                else if (fr < values[n - 1])
                {
                    points[n] = reflected;
                    values[n] = fr;
                }
                else
                {
                    // If the reflected point beats the worst, the contraction is taken outside;
                    // otherwise it is taken inside, towards the worst.
                    Vector contracted = fr < values[n]
                        ? centroid + ((reflected - centroid) * 0.5)
                        : centroid + ((points[n] - centroid) * 0.5);
                    double fc = function(contracted);
                    evaluations++;
                    if (fc < Math.Min(fr, values[n]))
                    {
                        points[n] = contracted;
                        values[n] = fc;
                    }
                    else
                    {
                        // Shrink everything towards the best point.
                        for (int i = 1; i <= n; i++)
                        {
                            points[i] = points[0] + ((points[i] - points[0]) * 0.5);
                            values[i] = function(points[i]);
                            evaluations++;
                        }
                    }
                }
            }

            // The last step may leave the arrays unsorted, so the minimum is searched again.
            int best = Array.IndexOf(values, values.Min());
            return points[best];
        }
    }
}
