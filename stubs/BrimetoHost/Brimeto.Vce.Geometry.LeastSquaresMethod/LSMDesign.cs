// Stand-in for Brimeto.Vce.Geometry.LeastSquaresMethod.LSMDesign of the host application's SDK: the surveyed points of an alignment and the
// strategies tried to fit it; a plain version: each strategy fits the points and the best ranked one is given.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.LeastSquaresMethod
{
    public class LSMDesign
    {
        private readonly List<Point3D> points = new List<Point3D>();
        private readonly List<ILSMStrategy> strategies = new List<ILSMStrategy>();

        public void AddPoint(Point3D point) => points.Add(point);

        /// <summary>The points in the order added.</summary>
        public Point3D[] Points => points.ToArray();

        public void AddStrategy(ILSMStrategy strategy) => strategies.Add(strategy);

        /// <summary>Fits the points with every strategy and gives the best ranked (the first of equals); null without strategies.</summary>
        public ILSMStrategy ProvideBestStrategy(LSM_Prioritization prioritization, Projection projection)
        {
            ILSMStrategy best = null;
            double bestRank = double.NegativeInfinity;
            foreach (var strategy in strategies)
            {
                (strategy as LsmMaintainanceStrategy)?.Fit(points);
                double rank = strategy.ComputeRank(prioritization);
                if (rank > bestRank)
                {
                    best = strategy;
                    bestRank = rank;
                }
            }
            return best;
        }
    }
}
