using Borland.Vcl;
using NFFTINAccumulator;
using TTM;
using Xunit;

namespace Delphi.Tests
{
    public class TinTests
    {
        /// <summary>
        /// Two triangles on the unit square sharing the diagonal from (0,0) to (1,1), each corner
        /// given as x, y, elevation. The shared corners (0,0,1) and (1,1,3) appear in both calls,
        /// so six corners make four points.
        /// </summary>
        private static TNFFTriangleAccumulator UnitSquare()
        {
            TNFFTriangleAccumulator acc = new TNFFTriangleAccumulator();
            Assert.True(acc.AddTriangle(0, 0, 1, 1, 0, 2, 1, 1, 3));
            Assert.True(acc.AddTriangle(0, 0, 1, 1, 1, 3, 0, 1, 4));
            return acc;
        }

        // Job: the triangle accumulator builds a TIN model: shared corners become one point, triangles are linked across shared sides.
        [Fact]
        public void AccumulatedTrianglesFormALinkedModel()
        {
            TBrimetoTINModel model = UnitSquare().TTM;
            Assert.Equal(4, model.Vertices.Count);
            Assert.Equal(2, model.Triangles.Count);
            // Consistent with side i running from corner i to corner i+1. The diagonal is side 2
            // (corner 2 to 0) of the first triangle and side 0 (corner 0 to 1) of the second.
            Assert.Same(model.Triangles[1], model.Triangles[0].Neighbour[2]);
            Assert.Same(model.Triangles[0], model.Triangles[1].Neighbour[0]);
            Assert.Equal(2, model.Edges.Count);
            Assert.Equal(2, model.StartPoints.Count);
            Assert.Equal(2, model.Header.NumberOfTriangles);
        }

        [Fact]
        public void ATriangleWithAnElevationOutOfRangeIsRejected()
        {
            TNFFTriangleAccumulator acc = new TNFFTriangleAccumulator();
            // The first call fails on an elevation of 20000 and the second on a NaN coordinate. A
            // refused triangle adds nothing to the model.
            Assert.False(acc.AddTriangle(0, 0, 1, 1, 0, 20000, 1, 1, 3));
            Assert.False(acc.AddTriangle(0, 0, double.NaN, 1, 0, 2, 1, 1, 3));
            Assert.Equal(0, acc.TTM.Triangles.Count);
        }

        // Job: the TTM lists write their records and read them back, triangle numbers and links kept.
        [Fact]
        public void TrianglesEdgesAndStartPointsRoundTripThroughAStream()
        {
            TBrimetoTINModel model = UnitSquare().TTM;
            TMemoryStream stream = new TMemoryStream();
            // The lists are written in this order and must be read back in the same order, because
            // edges and start points are resolved against the triangles already loaded.
            model.Triangles.SaveToStream(stream, model.Header);
            model.Edges.SaveToStream(stream, model.Header);
            model.StartPoints.SaveToStream(stream, model.Header);

            stream.Position = 0;
            TTTMTriangles triangles = new TTTMTriangles();
            // Triangles are rebuilt against the existing vertex list, so their corners are the
            // same objects (checked below).
            triangles.LoadFromStream(stream, model.Header, model.Vertices);
            TTTMEdges edges = new TTTMEdges();
            edges.LoadFromStream(stream, model.Header, triangles);
            TTTMStartPoints startPoints = new TTTMStartPoints();
            startPoints.LoadFromStream(stream, model.Header, triangles);

            // The three loads together consume exactly what was written, no more and no less.
            Assert.Equal(stream.Size, stream.Position);
            Assert.Equal(2, triangles.Count);
            Assert.Same(model.Vertices[3], triangles[1].Vertex[2]);
            Assert.Same(triangles[1], triangles[0].Neighbour[2]);
            Assert.Same(triangles[0], edges[0]);
            // Compared to 9 decimal places, not exactly.
            Assert.Equal(model.StartPoints[1].X, startPoints[1].X, 9);
            Assert.Same(triangles[1], startPoints[1].Triangle);
        }

        [Fact]
        public void ATriangleCountLargerThanTheStreamIsRefused()
        {
            TBrimetoTINModel model = UnitSquare().TTM;
            TTTMHeaderRecord header = model.Header;
            // The stream holds two triangles but the load is told 1000. It must throw, with the
            // count in its message.
            header.NumberOfTriangles = 1000;
            TMemoryStream stream = new TMemoryStream();
            model.Triangles.SaveToStream(stream, model.Header);
            stream.Position = 0;
            System.Exception e = Assert.Throws<System.Exception>(() => new TTTMTriangles().LoadFromStream(stream, header, model.Vertices));
            Assert.Contains("1000", e.Message);
        }
    }
}
