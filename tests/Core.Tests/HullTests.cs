using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Rw.Core.Hull;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class HullTests
    {
        private static DelaunayTriangulation Triangulate(IEnumerable<Point2D> points)
        {
            return DelaunayTriangulation.Create(points.ToList(), new Progress<int>(), CancellationToken.None);
        }

        // An L of 8 unit squares' corners: a 3 x 3 grid without its top right corner.
        private static readonly Point2D[] LShape =
        {
            new Point2D(0, 0), new Point2D(1, 0), new Point2D(2, 0),
            new Point2D(0, 1), new Point2D(1, 1), new Point2D(2, 1),
            new Point2D(0, 2), new Point2D(1, 2),
        };

        // Job: the outline of a point set that follows its notches (concave hull).
        [Fact]
        public void LShapedPoints_HaveAnOutlineAlongTheNotch()
        {
            DelaunayTriangulation triangulation = Triangulate(LShape);

            var convex = triangulation.EnumerateConvexHull().ToList();
            var concave = triangulation.EnumerateOuterConcaveHullGroups(1.2).ToList();

            // The convex hull cuts the notch with the edge (2,1)-(1,2) of length sqrt(2).
            Assert.Contains(convex, e => Point2D.Distance(e.Start, e.End) > 1.4);
            Assert.Single(concave);
            Assert.Equal(8, concave[0].Edges.Count);
            Assert.Contains(new Point2D(1, 1), concave[0].Points);
            Assert.Equal(7, triangulation.TrianglesCount);
        }

        [Fact]
        public void PointInsideAndOutside_FindOrMissATriangle()
        {
            DelaunayTriangulation triangulation = Triangulate(LShape);

            Assert.True(triangulation.FindTriangle(0.5, 0.5) >= 0);
            Assert.Equal(-1, triangulation.FindTriangle(1.8, 1.8));
            Assert.Single(triangulation.EnumerateInnerConcaveHullGroups(0.5, 0.5, 1.2));
        }

        [Fact]
        public void TooFewPointsOrNoEdgeLength_AreRejected()
        {
            Assert.Throws<ArgumentException>(() => Triangulate(LShape.Take(2)));
            DelaunayTriangulation triangulation = Triangulate(LShape);
            Assert.Throws<ArgumentOutOfRangeException>(() => triangulation.EnumerateOuterConcaveHullGroups(0));
        }
    }
}
