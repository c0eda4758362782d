using System.Collections.Generic;
using IfcExportSDK.CLI;
using Xunit;

namespace Ifc.Tests
{
    // The managed geometry values the wrappers take: they work without the native SDK.
    public class GeometryTests
    {
        [Fact]
        public void Polar_moves_a_point_along_a_direction()
        {
            // The direction (0, 0.6, 0.8) has length 1. Ten units along it add 6 to Y and 8 to Z,
            // giving (1, 8, 11).
            var p = new Point(1, 2, 3).Polar(new UnitVector(new Point(0, 0.6, 0.8)), 10);

            Assert.Equal(1, p.X, 9);
            Assert.Equal(8, p.Y, 9);
            Assert.Equal(11, p.Z, 9);
        }

        [Fact]
        public void Polar_from_a_2D_point_gives_a_2D_point_and_no_direction_gives_null()
        {
            var start = new Point(1, 2);

            var p = start.Polar(new UnitVector(new Point(1, 0, 0)), 5);

            Assert.Equal(6, p.X, 9);
            Assert.Equal(2, p.Y, 9);
            // A 2D point has NaN as Z, and Polar keeps it that way.
            Assert.True(double.IsNaN(p.Z));
            // A null direction returns null rather than throwing.
            Assert.Null(start.Polar(null, 5));
        }

        [Fact]
        public void Distance_ignores_height_when_either_point_is_2D()
        {
            // With one point 2D, only plan distance counts: 3 and 4 give 5. Both points in 3D give
            // 13 for (3,4,12).
            Assert.Equal(5, new Point(0, 0).Distance(new Point(3, 4, 5)), 9);
            Assert.Equal(13, new Point(0, 0, 0).Distance(new Point(3, 4, 12)), 9);
        }

        [Fact]
        public void Subtraction_writes_the_difference_into_the_left_point()
        {
            var a = new Point(5, 7, 9);

            // The operator writes into the left operand and returns it, so a itself becomes
            // (4,5,6).
            var d = a - new Point(1, 2, 3);

            Assert.Same(a, d);
            Assert.Equal(4, a.X);
            Assert.Equal(5, a.Y);
            Assert.Equal(6, a.Z);
        }

        [Fact]
        public void AddItems_stops_at_the_first_null_and_fails_for_items_without_a_record()
        {
            var shape = new IfcShapeRepresentation();

            Assert.True(shape.AddItems(new List<IfcRepresentationItem>()));
            // The leading null ends the loop before the item without a record is reached, so the
            // result is true.
            Assert.True(shape.AddItems(new List<IfcRepresentationItem> { null, new IfcRepresentationItem() }));
            // An item without a native record makes AddItems return false.
            Assert.False(shape.AddItems(new List<IfcRepresentationItem> { new IfcRepresentationItem() }));
        }
    }
}
