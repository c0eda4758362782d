/*
 * Builds a weighted B-spline curve from control points and samples it into a list of coordinates.
 * Points are added one at a time with a weight, which defaults to 1. regenerate sets the parameter
 * range from the point count and order K. It picks a sample count from the total length of the
 * control polygon. At each sample it evaluates the Cox–de Boor basis for every control point
 * through t and blend. It then combines the points with those weights and divides by the weighted
 * basis sum.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Mathematics;
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Mathematics
{
    public class bspline
    {
        /// <summary>
        /// weights[j] belongs to coords[j]; both add overloads append to the two lists together to
        /// keep the indexes paired.
        /// </summary>
        private List<double> weights = new List<double>();
        private List<CoordinateModel> coords = new List<CoordinateModel>();
        private int N;
        /// <summary>
        /// K is the spline order, so the curve has degree K-1. steplength is the target distance
        /// between samples, and dt is replaced with the computed parameter step on each regenerate.
        /// </summary>
        private int K = 3;
        private int umax;
        private double steplength = 0.2;
        private double dt = 0.01;

        public bspline()
        {
            K = 3;
        }

        public bspline(int K)
        {
            this.K = K;
        }

        public bspline(int K,double steplength)
        {
            this.K = K;
            this.steplength = steplength;
        }

        public bspline(double steplength)
        {
            this.steplength = steplength;
        }

        public void add(CoordinateModel c)
        {
            CoordinateModel item = SolvarixCogo.CloneCoordinateModel(c);
            coords.Add(item);

            // set the weight to be one for every point for each node of the spline
            double wt = 1;
            weights.Add(wt);
        }

        public void add(CoordinateModel c,double wt)
        {
            CoordinateModel item = SolvarixCogo.CloneCoordinateModel(c);
            coords.Add(item);

            double iwt = wt;
            weights.Add(iwt);
        }

        /// <summary>
        /// Knot values for K: with 5 points and K=3, l is 6, so t(0..2)=0, t(3)=1, t(4)=2, t(5)=3,
        /// t(6)=4, and any index above 6 gives 0.
        /// </summary>
        public int t(int i, int k)
        {
            int l = coords.Count + 1;
            if (i < k)
            {
                return 0;
            }
            else if (k <= i && i <= l)
            {
                return i - k + 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Cox–de Boor recursion on order k, with knots always taken from t(·, K). Order 1 is 1
        /// only on the half-open span from t(i) to t(i+1). A span of zero width adds 0 in place of
        /// dividing by zero.
        /// </summary>
        private double blend(int i,int k,double u)
        {
            if (k == 1)
            {
                int n;
                if (t(i, K) <= u && u < t(i + 1, K))
                {
                    n = 1;
                }
                else
                {
                    n = 0;
                }
                return n;
            }
            else
            {
                double d1 = t(i + k - 1, K) - t(i, K);
                double d2 = t(i + k, K) - t(i + 1, K);
                double a = d1 == 0 ? 0 : ((u - t(i, K)) * blend(i, k - 1, u)) / d1;
                double b = d2 == 0 ? 0 : ((t(i + k, K) - u) * blend(i + 1, k - 1, u)) / d2;
                return a + b;
            }
        }

        /// <summary>
        /// Adds up the 3D distances between each pair of consecutive control points, giving the
        /// length of the control polygon; it returns 0 for fewer than two points.
        /// </summary>
        private double convexhull()
        {
            double retval = 0;
            CoordinateModel p1 = new CoordinateModel();
            bool first = false;
            foreach (CoordinateModel c in coords)
            {
                if (first)
                {
                    double d = SolvarixCogo.FindXYZdistance(c, p1);
                    retval += d;
                }
                first = true;
                p1 = c;
            }
            return retval;
        }

        private void getsplinecoeffs(ref List<double> Niku, double u)
        {
            Niku.Clear();
            for (int i = 0; i < coords.Count; i++)
            {
                double newval = blend(i, K, u);
                Niku.Add(newval);
            }
        }

        /// <summary>
        /// Returns the sum of weight times basis value, used as the divisor in regenerate. When the
        /// list lengths differ it returns 1, so the point is left undivided.
        /// </summary>
        private double totalweight(List<double> Niku)
        {
            if (Niku.Count != weights.Count)
            {
                return 1;
            }
            double teeweight = 0;
            for (int i = 0; i < Niku.Count; i++)
            {
                teeweight += (double)weights[i] * (double)Niku[i];
            }
            return teeweight;
        }

        public Boolean regenerate(Boolean closed, ref List<CoordinateModel> splinecoords)
        {
            List<double> Niku = new List<double>();
            splinecoords.Clear();
            // umax equals the point count minus K plus 1; for example, 5 points with K=3 gives N=4
            // and umax=3, and fewer than K points makes umax below 1, so the method fails.
            N = coords.Count - 1;
            umax = N - K + 2;
            if (umax < 1) return false;

            // work out how many steps this should be.
            int steps = (int)(convexhull() / steplength);
            if (steps <= 0) steps = 1;
            dt = (double)umax / (double)steps;

            double u = 0;
            int i = 0;
            for (i = 0, u = 0; i <= steps; i++)
            {
                u = i * dt;
                getsplinecoeffs(ref Niku, u);
                double weight = totalweight(Niku);
                CoordinateModel newpoint = new CoordinateModel();
                for (int j = 0; j < coords.Count; j++)
                {
                    CoordinateModel p = coords[j];
                    newpoint.X += (double)weights[j] * (double)Niku[j] * p.X;
                    newpoint.Y += (double)weights[j] * (double)Niku[j] * p.Y;
                    newpoint.Z += (double)weights[j] * (double)Niku[j] * p.Z;
                }
                // This division makes the curve rational. When every weight is 1 and the basis
                // sums to one, the point is unchanged.
                newpoint.X /= weight;
                newpoint.Y /= weight;
                newpoint.Z /= weight;
                splinecoords.Add(newpoint);
            }
            return true;
        }
    }

    
}
