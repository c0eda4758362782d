using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>039's geometry extraction takes its template shape from the project: a line string, or the first line of an inserted block.</summary>
    public class ShapeExtractionTests
    {
        private readonly Project project = new Project("Shapes");

        /// <summary>
        /// Adds a line string to the container with one polyseg through the points.
        /// </summary>
        private Linestring Line(EntityContainerBase container, string name, uint layer, params Point3D[] points)
        {
            var line = container.Add<Linestring>();
            line.Name = name;
            line.Layer = layer;
            line.Append(new PolySeg(points));
            return line;
        }

        [Fact]
        public void TemplateShapesAreLinearizedEveryHalfMetreAndBlocksGiveTheirFirstLine()
        {
            var world = project.GetMemberContainer(MandatoryContainers.WorldView);
            var marking = Line(world, "Arrow", 7, new Point3D(0, 0, 1), new Point3D(2, 0, 1));
            // The block definition is a container under the root holding one 1 m line. The insert
            // refers to it by serial number.
            var definition = project.GetMemberContainer(MandatoryContainers.Root).Add<ProjectContainer>();
            Line(definition, "Symbol", 3, new Point3D(5, 5, 0), new Point3D(5, 6, 0));
            var insert = world.Add<BlockReference>();
            insert.Name = "Symbol insert";
            insert.Layer = 9;
            insert.BlockDefinition = definition.SerialNumber;

            var shape = ShapeExtractionUtils.GetShapePolySeg(project, marking.SerialNumber);
            var block = ShapeExtractionUtils.GetShapePolySeg(project, insert.SerialNumber);

            Assert.True(ShapeExtractionUtils.IsShapeAcceptable(project, marking.SerialNumber));
            // A 2 m line cut every 0.5 m gives 5 points, X 0 to 2. The block's 1 m line gives Y 5,
            // 5.5 and 6.
            Assert.Equal(new[] { 0.0, 0.5, 1.0, 1.5, 2.0 }, shape.Point3Ds().Select(p => p.X));
            Assert.Equal(new[] { 5.0, 5.5, 6.0 }, block.Point3Ds().Select(p => p.Y));
            // Name and layer come from the insert, not from the definition's line ("Symbol", layer
            // 3).
            Assert.Equal(("Symbol insert", (uint?)9), (ShapeExtractionUtils.GetShapeName(project, insert.SerialNumber), ShapeExtractionUtils.GetShapeLayer(project, insert.SerialNumber)));
        }

        [Fact]
        public void AnUnknownOrUnsuitableMemberIsNoShape()
        {
            var container = project.GetMemberContainer(MandatoryContainers.Root).Add<ProjectContainer>();

            // 4711 is a serial number no member has. A container with no line is no shape, nor is
            // anything without a project.
            Assert.False(ShapeExtractionUtils.IsShapeAcceptable(project, 4711));
            Assert.False(ShapeExtractionUtils.IsShapeAcceptable(project, container.SerialNumber));
            Assert.False(ShapeExtractionUtils.IsShapeAcceptable(null, 1));
            // For unknown members the name is an empty string, while the layer and the polyseg are
            // null.
            Assert.Equal(string.Empty, ShapeExtractionUtils.GetShapeName(project, 4711));
            Assert.Null(ShapeExtractionUtils.GetShapeLayer(project, container.SerialNumber));
            Assert.Null(ShapeExtractionUtils.GetShapePolySeg(project, 4711));
        }
    }
}
