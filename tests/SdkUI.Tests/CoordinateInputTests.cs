using System;
using System.ComponentModel;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Xunit;

namespace SdkUI.Tests
{
    // Set C: coordinate input (the coordinate edit's controllers and edit data) and the cursor style converter.
    public class CoordinateInputTests
    {
        /// <summary>
        /// The edit data holds only easting and northing, while the grid definition below adds
        /// elevation as a third axis.
        /// </summary>
        private static readonly CoordinateType[] EastNorth = { CoordinateType.Easting, CoordinateType.Northing };

        /// <summary>
        /// A new definition is built for each call, with three axes: easting, northing and
        /// elevation.
        /// </summary>
        private static CoordinateEditController.CoordinateDefinition GridDefinition(Project project)
            => new CoordinateEditController.CoordinateDefinition(project, new[] { CoordinateType.Easting, CoordinateType.Northing, CoordinateType.Elevation });

        [Fact]
        public void TypedCoordinateIsParsedIntoTheEditValues()
        {
            var project = new Project("Coordinates");
            var data = new CoordinateEditController.CoordinateEditData { CoordinateType = EastNorth };
            var controller = new CoordinateEditController.GridCoordinateController(null) { CoordinateData = data };

            // Values are separated by a comma and taken in the order of EastNorth.
            Assert.True(controller.Parse("1250.5, 3400.25", EastNorth, GridDefinition(project), null, Point3D.Undefined, project));

            Assert.Equal(1250.5, data.GetCoordinateValue(CoordinateType.Easting), 6);
            Assert.Equal(3400.25, data.GetCoordinateValue(CoordinateType.Northing), 6);
            Assert.Equal(string.Empty, data.StatusMessage);
        }

        [Fact]
        public void TextThatIsNoCoordinateIsRejectedAndKeptAsInvalid_EmptyTextClearsTheValues()
        {
            var project = new Project("Coordinates");
            var data = new CoordinateEditController.CoordinateEditData { CoordinateType = EastNorth };
            var controller = new CoordinateEditController.GridCoordinateController(null) { CoordinateData = data };
            Assert.True(controller.Parse("10, 20", EastNorth, GridDefinition(project), null, Point3D.Undefined, project));

            // Text that is no coordinate throws rather than returning false. The text is still
            // kept in InvalidText and a status message is set.
            Assert.Throws<UnitsException>(() => controller.Parse("north", EastNorth, GridDefinition(project), null, Point3D.Undefined, project));
            Assert.Equal("north", data.InvalidText);
            Assert.NotEqual(string.Empty, data.StatusMessage);

            // Empty text parses successfully and clears the values set earlier from "10, 20".
            Assert.True(controller.Parse(string.Empty, EastNorth, GridDefinition(project), null, Point3D.Undefined, project));
            Assert.Empty(data.CoordValues);
        }

        [Fact]
        public void SnappedValuesAreTakenByTheAxesOfTheCoordinateSystem()
        {
            var project = new Project("Coordinates");
            var data = new CoordinateEditController.CoordinateEditData { CoordinateType = EastNorth };

            // Three values are passed although the edit data names only two types. The
            // definition's three axes take them, so Z gets 3.0.
            Assert.True(data.ProcessResults(new[] { 10.0, 20.0, 3.0 }, GridDefinition(project), project));

            Point3D coordinate = data.GetCoordinate(project);
            Assert.Equal(10.0, coordinate.X, 9);
            Assert.Equal(20.0, coordinate.Y, 9);
            Assert.Equal(3.0, coordinate.Z, 9);
        }

        [Fact]
        public void SnappedValuesWithoutCoordinateSystemOrValuesAreRefused()
        {
            var project = new Project("Coordinates");
            var data = new CoordinateEditController.CoordinateEditData { CoordinateType = EastNorth };

            // A null definition and an empty value array are both refused, and neither leaves
            // values behind.
            Assert.False(data.ProcessResults(new[] { 10.0, 20.0, 3.0 }, null, project));
            Assert.False(data.ProcessResults(new double[0], GridDefinition(project), project));
            Assert.Empty(data.CoordValues);
        }

        [Fact]
        public void CursorStylesAreWrittenAsAListAndReadBack()
        {
            var converter = new CursorStyleConverter(typeof(CursorStyle));
            var styles = CursorStyle.CrossHair | CursorStyle.angle;

            // Flag names are joined by a comma without spaces, keeping their case as declared.
            var text = (string)converter.ConvertTo(null, null, styles, typeof(string));

            Assert.Equal("CrossHair,angle", text);
            Assert.Equal(styles, (CursorStyle)converter.ConvertFrom(null, null, text));
        }

        [Fact]
        public void CursorStyleConverterRefusesOtherTypes()
        {
            // Only CursorStyle is accepted; any other type throws from the constructor.
            Assert.Throws<ArgumentException>(() => new CursorStyleConverter(typeof(DesignerSerializationVisibility)));
        }
    }
}
