using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's surface cross-section figures: the command through the host runner, and the figure of a surface made
    /// here (the plane z = 10 + x / 10 over a 100 by 100 square, two triangles split along the diagonal (0,0)-(100,100)).</summary>
    public class SurfaceCrossSectionFigureTests
    {
        [Fact]
        public void TheFiguresCommandStopsAtTheLicence()
        {
            var output = new StringWriter();
            var runner = new HostRunner(output);
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("$CreateSurfaceCrossSectionFiguresCmd", new object[0]));
        }

        private static (Project project, WorldView world, Layer layer, Model3D surface) Surface()
        {
            if (!Server.TheServer.TryResolveService(out IScanningWorkflowsAdapter _))
                Server.TheServer.Services.AddService(typeof(IScanningWorkflowsAdapter), new ScanningWorkflowsAdapter());
            var project = new Project("Sections");
            var world = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            var layer = project.GetMemberContainer(MandatoryContainers.Layers).Add<Layer>();
            var surface = world.Add<Model3D>();
            surface.Name = "Ground";
            foreach (var (x, y) in new[] { (0.0, 0.0), (100.0, 0.0), (100.0, 100.0), (0.0, 100.0) })
                surface.Vertices.Add(new Point3D(x, y, 10 + x / 10));
            surface.Triangles.Add(new[] { 0, 1, 2 });
            surface.Triangles.Add(new[] { 0, 2, 3 });
            return (project, world, layer, surface);
        }

        private static List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> Sections(Project project, Layer layer, Model3D surface, params Point3D[] line)
            => SurfaceCrossSectionFigureHelper.GetCrossSectionWithLayer(project, new PolySeg(line), 1.0, new List<(ISnapIn, ILayer)> { (surface, layer) });

        [Fact]
        public void TheFigureOfASurfaceIsItsProfileAtTheScales()
        {
            var (project, world, layer, surface) = Surface();
            var line = new PolySeg(new[] { new Point3D(10, 50, 0), new Point3D(90, 50, 0) });
            var figures = Sections(project, layer, surface, line.ToPoint3DArray());

            // The profile: the line's ends and its crossing of the diagonal, at the plane's elevations.
            var profile = Assert.Single(figures);
            Assert.Equal("Ground", profile.LineName);
            Assert.Equal(new[] { (10.0, 11.0), (50.0, 15.0), (90.0, 19.0) }, profile.Line.Point3Ds().Select(p => (p.X, Round(p.Z))));

            var style = project.GetMemberContainer(MandatoryContainers.TextStyles).Add<TextStyle>();
            style.Height = 1;
            var builder = new SurfaceCrossSectionFigureBuilder(project, new FixedWidthTextMetrics())
            {
                CrossSectionFigures = figures,
                BaseLine = line,
                Origin = new Point3D(1000, 2000, 0),
                Scale = 2,
                VerticalExaggeration = 4,
                CrossSectionTitleTextStyle = style,
                RulerTextStyle = style,
                CrossSectionFigureTextStyle = style,
                NameText = "A",
                HorizontalRulerPitch = 10,
                HorizontalRulerInterval = 1,
                VerticalRulerPitch = 1,
                VerticalRulerInterval = 1,
                MyContainer = world,
            };
            // The size the panel's cursor outlines: 16 up plus the rulers' 3.5 text heights (two for the labels, 1.5 for the gap).
            Assert.True(builder.ComputeSize());
            Assert.Equal(19.5, builder.SizeY, 9);
            Assert.True(builder.CreateFigure());

            // 80 along the line at 1:2 is 40 across; the 8 of rise at 2 / 4 (vertical exaggeration 4) is 16 up. The figure's
            // foot sits 1.5 text heights above the origin (the ruler's text), its start to the right of the ruler's labels.
            var figure = world.OfType<PolyLine>().Single(p => p.Name == "Ground");
            var start = figure.Nodes[0];
            Assert.Equal(2001.5, start.Y, 9);
            Assert.True(start.X > 1000);
            Assert.Equal(new[] { (0.0, 0.0), (20.0, 8.0), (40.0, 16.0) }, figure.Nodes.Select(n => (Round(n.X - start.X), Round(n.Y - start.Y))));

            // The bottom ruler runs two text heights below and beyond the figure.
            Assert.Contains(world.OfType<PolyLine>(), p => p.Nodes.Count == 2
                && Round(p.Nodes[0].X - start.X) == -2 && Round(p.Nodes[1].X - start.X) == 42 && Round(p.Nodes[0].Y) == 1999.5 && Round(p.Nodes[1].Y) == 1999.5);
        }

        [Fact]
        public void ALineOffTheSurfaceGivesNoFigureAndNothingIsDrawn()
        {
            var (project, world, layer, surface) = Surface();
            var figures = Sections(project, layer, surface, new Point3D(200, 50, 0), new Point3D(300, 50, 0));
            Assert.Empty(figures);

            var builder = new SurfaceCrossSectionFigureBuilder(project, new FixedWidthTextMetrics()) { CrossSectionFigures = figures, MyContainer = world };
            Assert.False(builder.CreateFigure());
            Assert.Empty(world.OfType<PolyLine>());
        }

        private static double Round(double value) => System.Math.Round(value, 9);
    }
}
