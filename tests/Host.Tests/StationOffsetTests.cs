using System;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Sdk.Cadastral.Interfaces;
using Brimeto.Sdk.Cadastral.StationOffset;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Host.Tests
{
    // 101's station-offset coordinates: points given by station and offset along a line between two known
    // positions are turned into world coordinates and created as survey points.
    public class StationOffsetTests
    {
        /// <summary>
        /// Start and End lie 100 apart along +Y at X = 100.
        /// </summary>
        private static readonly Point3D Start = new Point3D(100, 200);
        private static readonly Point3D End = new Point3D(100, 300);

        [Fact]
        public void FactoryCreatesSurveyPointsAtTheirWorldCoordinates()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(StationOffsetContainer).Assembly.Location);
            try
            {
                var container = StationOffsetContainer.GetUniqueInstance(runner.Project);
                var points = new IStationOffsetWorldPoint[]
                {
                    new StationOffsetWorldPoint("P1", "CL", 50, 10),
                    new StationOffsetWorldPoint("P2", "CL", 100, -5),
                };

                // Stations 0 and 100 match the 100 between the ends, so no scaling happens.
                // Positive offsets go right of travel, toward +X. P1 at station 50, offset 10
                // lands at (110, 250), and P2 at station 100, offset −5 lands at (95, 300).
                var factory = container.CreateStationOffsetFactory("Lot 1", Start, 0, 0, 0, End, 0, 100, 0,
                    StationOffsetErrorAdjustment.NO_ADJUSTEMENTS, points);

                Assert.Equal(2, factory.Count);
                var created = PointCollection.ProvidePointCollection(runner.Project).OfType<Point>().ToDictionary(p => p.PointID);
                Assert.Equal(110, created["P1"].Position.X, 9);
                Assert.Equal(250, created["P1"].Position.Y, 9);
                Assert.Equal(95, created["P2"].Position.X, 9);
                Assert.Equal(300, created["P2"].Position.Y, 9);
            }
            finally
            {
                foreach (var initializer in runner.Initializers.OfType<IDisposable>())
                    initializer.Dispose();
            }
        }

        [Fact]
        public void DistanceAdjustmentScalesStationsToTheMeasuredLength()
        {
            // The stations run to 98 while the two known positions are 100 apart: station 49 is the midpoint.
            var trafo = new StationOffsetTrafo(Start, 0, 0, End, 98, 0, StationOffsetErrorAdjustment.ALONG_THE_LINE_AND_OFFSET);
            // Stations are scaled by 100/98, so station 49 lies 50 along the line.
            var (x, y) = trafo.Trafo(49, 0);
            Assert.Equal(100, x, 9);
            Assert.Equal(250, y, 9);
        }

        [Fact]
        public void AWorldPointWithoutAPointIdIsNotValid()
        {
            // Only the point id is required, and the second text may be empty.
            Assert.False(new StationOffsetWorldPoint(50, 10).IsValid());
            Assert.True(new StationOffsetWorldPoint("P1", string.Empty, 50, 10).IsValid());
        }
    }
}
