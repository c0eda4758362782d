/*
 * Fits a circle in the XY plane to a set of 3D points and scores how well the circle matches them.
 * Presume hands the points to an exhaustive processor when there are up to 200 of them, and to a
 * seeded RANSAC processor when there are more. Both processors get the same two callbacks:
 * BuildModel turns a point subset into a CircleParam by an algebraic least-squares fit, and
 * ComputeAccuracy scores a model against points. A fit that cannot be solved yields a default
 * CircleParam, which ComputeAccuracy scores as 0.08.
 */
using System;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class PresumeCircle
    {
        private const double Probability = 0.02;
        private const int SamplePointCount = 3;
        private const int InlierDenominator = 4;
        private const int ConsensusCount = 10;
        private const int CompleteProcessLimit = 200;

        //RANSAC parameter that defines the probability to get a good result.
        private static readonly int RandomPickCount = (int)Math.Ceiling(Math.Log(0.02) / Math.Log(1 - Math.Pow((float)3 / (float)4, 3)));

        /// <summary>
        /// RandomPickCount evaluates to 8, since log 0.02 / log 0.578125 ≈ 7.14 is rounded up.
        /// Presume calls this method only for more than 200 points, so it returns 8 there.
        /// </summary>
        private static int GetRandomPickCount(Point3D[] points)
        {
            return Math.Min(points.Count(), RandomPickCount);
        }

        private static CircleParam BuildModel(Point3D[] points)
        {
            // Fewer than three points cannot define a circle, so an undefined default model is
            // returned.
            if (points.Count() < SamplePointCount)
            {
                return new CircleParam();
            }

            // Coordinates are shifted by their mean before fitting, and the mean is added back to
            // the centre at the end, so the sums below are taken around the origin.
            int num = points.Count();
            var mean = new Point3D(0, 0, 0); // Mean coordinates
            foreach (var point in points)
            {
                mean.X += point.X;
                mean.Y += point.Y;
                mean.Z += point.Z;
            }
            mean.X /= num;
            mean.Y /= num;
            mean.Z /= num;

            var meanInvPoints = new Point3D[num]; // Mean inversed points

            int iInv = 0;
            foreach (var point in points)
            {
                meanInvPoints[iInv++] = new Point3D(point.X - mean.X, point.Y - mean.Y, point.Z - mean.Z);
            }

            var A = 0.0;
            var B = 0.0;
            var C = 0.0;
            var D = 0.0;
            var E = 0.0;

            var F = 0.0;

            var J = 0.0;
            var K = 0.0;

            // Accumulates the sums for a least-squares fit of x² + y² + p·x + q·y + r = 0. C, B
            // and D are Σx², Σy² and Σxy; J and K are Σx and Σy; E and F are Σx(x²+y²) and
            // Σy(x²+y²); A is Σ(x²+y²).
            foreach (var point in meanInvPoints)
            {
                var aX2 = point.X * point.X;
                var bY2 = point.Y * point.Y;

                A += aX2 + bY2;
                B += bY2;
                C += aX2;
                D += point.X * point.Y;
                E += aX2 * point.X + point.X * bY2;

                F += aX2 * point.Y + bY2 * point.Y;
                J += point.X;
                K += point.Y;
            }

            // The normal equations form a 3×3 matrix placed inside a 4×4 matrix whose last row and
            // column are identity, so its determinant equals the 3×3 one. That determinant is
            // exactly zero when, for example, all centred points lie on one line, and the default
            // model is returned then.
            var mat = new Matrix4D(C, D, J, 0, D, B, K, 0, J, K, meanInvPoints.Count(), 0, 0, 0, 0, 1);
            var det = Matrix4D.Determinant(mat);
            if (double.IsNaN(det) || double.IsInfinity(det) || Math.Abs(det) <= 0)
            {
                return new CircleParam();
            }

            // Applying the inverse to (−E, −F, −A) gives the coefficients (p, q, r) as vec2.
            var vec2 = Matrix4D.Inverse_Full(mat).TransformVector(new Vector3D(-E, -F, -A));

            // The centre is (−p/2, −q/2) and the radius is √(a² + b² − r); for example p = −4, q =
            // 0, r = −5 gives centre (2, 0) and radius 3. A negative value under the root makes
            // the radius NaN.
            double a = -vec2.X / 2;
            double b = -vec2.Y / 2;

            Point3D center = new Point3D(a, b, meanInvPoints.Average(x => x.Z));
            double radius = Math.Sqrt(Math.Pow(center.X, 2) + Math.Pow(center.Y, 2) - vec2.Z);

            return new CircleParam(center + mean, radius);
        }

        private static double ComputeAccuracy(CircleParam model, Point3D[] points)
        {
            // A model with an undefined centre or a NaN radius gets the fixed score 0.08.
            if (model.CenterPoint.IsUndefined || double.IsNaN(model.Radius))
            {
                return 0.08;
            }

            var stdErrors = new System.Collections.Generic.List<double>(points.Length);

            // Each residual is |radius − XY distance from centre|, and residuals above 1e-6 are
            // discarded. For radius 5, a point at distance 5.0000005 contributes 5e-7, while one
            // at 5.01 is ignored.
            foreach (var point in points)
            {
                double standartError;
                if ((standartError = Math.Abs(model.Radius - model.CenterPoint.Distance2D(point))) > 1e-6)
                {
                    continue;
                }

                stdErrors.Add(standartError);
            }

            if (stdErrors.Count == 0)
            {
                return 0.08;
            }

            return stdErrors.Average();
        }

        /// <summary>
        /// Presume the circle located at the points.
        /// </summary>
        /// <param name="points">Source points</param>
        /// <param name="circle">Computed circlesPresume</param>
        /// <param name="accuracy">Calculated accuracy</param>
        /// <returns>Success status</returns>
        public static bool Presume(Point3D[] points, out CircleParam circle, out PresumedAccuracyInfo accuracy)
        {
            // Both outputs are initialised before either processor receives them by ref.
            circle = new CircleParam();
            accuracy = new PresumedAccuracyInfo();

            if (points.Count() <= CompleteProcessLimit)
            {
                return CompleteProcessor<CircleParam>.Process(points, SamplePointCount, ConsensusCount, ref circle, ref accuracy, x => BuildModel(x), (a, b) => ComputeAccuracy(a, b));
            }

            //retrieve number random pick for RANSAC routine 
            int number = GetRandomPickCount(points);

            // Seeding with 90 × point count makes calls with the same number of points draw the
            // same random sequence; for example, 300 points give seed 27000.
            var rand = new Random(90 * points.Count());
            return RansacProcessor<CircleParam>.Process(rand, points, number, SamplePointCount, ConsensusCount, ref circle, ref accuracy, x => BuildModel(x), (a, b) => ComputeAccuracy(a, b));
        }
    }
}
